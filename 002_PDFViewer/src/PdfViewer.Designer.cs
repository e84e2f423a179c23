namespace PDFViewer
{
    partial class PdfViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfViewer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOpenInAcrobat = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnBookmark = new System.Windows.Forms.Button();
            this.picBoxShowTreeView = new System.Windows.Forms.PictureBox();
            this.picBoxHideTreeView = new System.Windows.Forms.PictureBox();
            this.btnShowHideBookmark = new System.Windows.Forms.Button();
            this.lblZoom = new System.Windows.Forms.Label();
            this.grpSeperate4 = new System.Windows.Forms.GroupBox();
            this.btnNote = new System.Windows.Forms.Button();
            this.grpSeperate3 = new System.Windows.Forms.GroupBox();
            this.btnFitShowFullPage = new System.Windows.Forms.Button();
            this.btnFitToPage = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpSeperate2 = new System.Windows.Forms.GroupBox();
            this.grpSeperate1 = new System.Windows.Forms.GroupBox();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnFirstPage = new System.Windows.Forms.Button();
            this.btnPrePage = new System.Windows.Forms.Button();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.tvBookmarks = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripBookmark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picBoxPdfPage = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxShowTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHideTreeView)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.contextMenuStripBookmark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPdfPage)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOpenInAcrobat);
            this.panel1.Controls.Add(this.btnLastPage);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnZoomIn);
            this.panel1.Controls.Add(this.btnZoomOut);
            this.panel1.Controls.Add(this.trackBar1);
            this.panel1.Controls.Add(this.btnBookmark);
            this.panel1.Controls.Add(this.picBoxShowTreeView);
            this.panel1.Controls.Add(this.picBoxHideTreeView);
            this.panel1.Controls.Add(this.btnShowHideBookmark);
            this.panel1.Controls.Add(this.lblZoom);
            this.panel1.Controls.Add(this.grpSeperate4);
            this.panel1.Controls.Add(this.btnNote);
            this.panel1.Controls.Add(this.grpSeperate3);
            this.panel1.Controls.Add(this.btnFitShowFullPage);
            this.panel1.Controls.Add(this.btnFitToPage);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.grpSeperate2);
            this.panel1.Controls.Add(this.grpSeperate1);
            this.panel1.Controls.Add(this.btnNextPage);
            this.panel1.Controls.Add(this.btnFirstPage);
            this.panel1.Controls.Add(this.btnPrePage);
            this.panel1.Controls.Add(this.txtPage);
            this.panel1.Controls.Add(this.lblPageCount);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1205, 43);
            this.panel1.TabIndex = 2;
            // 
            // btnOpenInAcrobat
            // 
            this.btnOpenInAcrobat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenInAcrobat.ForeColor = System.Drawing.Color.Black;
            this.btnOpenInAcrobat.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenInAcrobat.Image")));
            this.btnOpenInAcrobat.Location = new System.Drawing.Point(562, 3);
            this.btnOpenInAcrobat.Name = "btnOpenInAcrobat";
            this.btnOpenInAcrobat.Size = new System.Drawing.Size(37, 36);
            this.btnOpenInAcrobat.TabIndex = 124;
            this.btnOpenInAcrobat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnOpenInAcrobat, " علامت گذاری صفحه");
            this.btnOpenInAcrobat.UseVisualStyleBackColor = true;
            this.btnOpenInAcrobat.Click += new System.EventHandler(this.btnOpenInAcrobat_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F);
            this.groupBox1.Location = new System.Drawing.Point(603, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 44);
            this.groupBox1.TabIndex = 123;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomIn.FlatAppearance.BorderSize = 0;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.Location = new System.Drawing.Point(938, 2);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(39, 38);
            this.btnZoomIn.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnZoomIn, "بزرگ نمایی");
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.Location = new System.Drawing.Point(825, 2);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(39, 38);
            this.btnZoomOut.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnZoomOut, "کوچک نمایی");
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.AutoSize = false;
            this.trackBar1.LargeChange = 0;
            this.trackBar1.Location = new System.Drawing.Point(202, 1);
            this.trackBar1.Maximum = 22;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(127, 40);
            this.trackBar1.SmallChange = 0;
            this.trackBar1.TabIndex = 119;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar1.Value = 10;
            this.trackBar1.Visible = false;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // btnBookmark
            // 
            this.btnBookmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBookmark.ForeColor = System.Drawing.Color.Black;
            this.btnBookmark.Image = ((System.Drawing.Image)(resources.GetObject("btnBookmark.Image")));
            this.btnBookmark.Location = new System.Drawing.Point(608, 3);
            this.btnBookmark.Name = "btnBookmark";
            this.btnBookmark.Size = new System.Drawing.Size(37, 36);
            this.btnBookmark.TabIndex = 117;
            this.btnBookmark.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnBookmark, " علامت گذاری صفحه");
            this.btnBookmark.UseVisualStyleBackColor = true;
            this.btnBookmark.Click += new System.EventHandler(this.btnBookmark_Click);
            // 
            // picBoxShowTreeView
            // 
            this.picBoxShowTreeView.Image = ((System.Drawing.Image)(resources.GetObject("picBoxShowTreeView.Image")));
            this.picBoxShowTreeView.Location = new System.Drawing.Point(38, 6);
            this.picBoxShowTreeView.Name = "picBoxShowTreeView";
            this.picBoxShowTreeView.Size = new System.Drawing.Size(28, 28);
            this.picBoxShowTreeView.TabIndex = 116;
            this.picBoxShowTreeView.TabStop = false;
            this.picBoxShowTreeView.Visible = false;
            // 
            // picBoxHideTreeView
            // 
            this.picBoxHideTreeView.Image = ((System.Drawing.Image)(resources.GetObject("picBoxHideTreeView.Image")));
            this.picBoxHideTreeView.Location = new System.Drawing.Point(4, 6);
            this.picBoxHideTreeView.Name = "picBoxHideTreeView";
            this.picBoxHideTreeView.Size = new System.Drawing.Size(28, 28);
            this.picBoxHideTreeView.TabIndex = 115;
            this.picBoxHideTreeView.TabStop = false;
            this.picBoxHideTreeView.Visible = false;
            // 
            // btnShowHideBookmark
            // 
            this.btnShowHideBookmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowHideBookmark.Image = ((System.Drawing.Image)(resources.GetObject("btnShowHideBookmark.Image")));
            this.btnShowHideBookmark.Location = new System.Drawing.Point(1166, 3);
            this.btnShowHideBookmark.Name = "btnShowHideBookmark";
            this.btnShowHideBookmark.Size = new System.Drawing.Size(37, 36);
            this.btnShowHideBookmark.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnShowHideBookmark, "نمایش/پنهان کردن فهرست عناوین");
            this.btnShowHideBookmark.UseVisualStyleBackColor = true;
            this.btnShowHideBookmark.Click += new System.EventHandler(this.btnShowHideBookmark_Click);
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoom.BackColor = System.Drawing.Color.White;
            this.lblZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZoom.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoom.Location = new System.Drawing.Point(865, 7);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(70, 29);
            this.lblZoom.TabIndex = 7;
            this.lblZoom.Tag = "100";
            this.lblZoom.Text = "100 %";
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpSeperate4
            // 
            this.grpSeperate4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeperate4.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F);
            this.grpSeperate4.Location = new System.Drawing.Point(687, -1);
            this.grpSeperate4.Name = "grpSeperate4";
            this.grpSeperate4.Size = new System.Drawing.Size(2, 44);
            this.grpSeperate4.TabIndex = 112;
            this.grpSeperate4.TabStop = false;
            this.grpSeperate4.Text = "groupBox3";
            // 
            // btnNote
            // 
            this.btnNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNote.ForeColor = System.Drawing.Color.Black;
            this.btnNote.Image = ((System.Drawing.Image)(resources.GetObject("btnNote.Image")));
            this.btnNote.Location = new System.Drawing.Point(647, 3);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(37, 36);
            this.btnNote.TabIndex = 13;
            this.btnNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnNote, "یادداشت گذاری");
            this.btnNote.UseVisualStyleBackColor = true;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // grpSeperate3
            // 
            this.grpSeperate3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeperate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F);
            this.grpSeperate3.Location = new System.Drawing.Point(732, -1);
            this.grpSeperate3.Name = "grpSeperate3";
            this.grpSeperate3.Size = new System.Drawing.Size(2, 44);
            this.grpSeperate3.TabIndex = 109;
            this.grpSeperate3.TabStop = false;
            this.grpSeperate3.Text = "groupBox2";
            // 
            // btnFitShowFullPage
            // 
            this.btnFitShowFullPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFitShowFullPage.Image = ((System.Drawing.Image)(resources.GetObject("btnFitShowFullPage.Image")));
            this.btnFitShowFullPage.Location = new System.Drawing.Point(737, 3);
            this.btnFitShowFullPage.Name = "btnFitShowFullPage";
            this.btnFitShowFullPage.Size = new System.Drawing.Size(37, 36);
            this.btnFitShowFullPage.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnFitShowFullPage, "نمایش کل صفحه");
            this.btnFitShowFullPage.UseVisualStyleBackColor = true;
            this.btnFitShowFullPage.Click += new System.EventHandler(this.btnFitShowFullPage_Click);
            // 
            // btnFitToPage
            // 
            this.btnFitToPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFitToPage.Image = ((System.Drawing.Image)(resources.GetObject("btnFitToPage.Image")));
            this.btnFitToPage.Location = new System.Drawing.Point(777, 3);
            this.btnFitToPage.Name = "btnFitToPage";
            this.btnFitToPage.Size = new System.Drawing.Size(37, 36);
            this.btnFitToPage.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnFitToPage, "بزرگنمایی از عرض");
            this.btnFitToPage.UseVisualStyleBackColor = true;
            this.btnFitToPage.Click += new System.EventHandler(this.btnFitToPage_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(692, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(37, 36);
            this.btnSave.TabIndex = 12;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSave, "دخبره کتاب در مکان دلخواه");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpSeperate2
            // 
            this.grpSeperate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeperate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F);
            this.grpSeperate2.Location = new System.Drawing.Point(819, -3);
            this.grpSeperate2.Name = "grpSeperate2";
            this.grpSeperate2.Size = new System.Drawing.Size(2, 47);
            this.grpSeperate2.TabIndex = 12;
            this.grpSeperate2.TabStop = false;
            this.grpSeperate2.Text = "groupBox1";
            // 
            // grpSeperate1
            // 
            this.grpSeperate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeperate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F);
            this.grpSeperate1.Location = new System.Drawing.Point(981, -1);
            this.grpSeperate1.Name = "grpSeperate1";
            this.grpSeperate1.Size = new System.Drawing.Size(2, 47);
            this.grpSeperate1.TabIndex = 8;
            this.grpSeperate1.TabStop = false;
            this.grpSeperate1.Text = "groupBox1";
            // 
            // btnLastPage
            // 
            this.btnLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastPage.FlatAppearance.BorderSize = 0;
            this.btnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("btnLastPage.Image")));
            this.btnLastPage.Location = new System.Drawing.Point(143, 1);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(48, 41);
            this.btnLastPage.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnLastPage, "صفحه آخر");
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Visible = false;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPage.FlatAppearance.BorderSize = 0;
            this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
            this.btnNextPage.Location = new System.Drawing.Point(1027, 2);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(39, 38);
            this.btnNextPage.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnNextPage, "صفحه بعدی");
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirstPage.FlatAppearance.BorderSize = 0;
            this.btnFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("btnFirstPage.Image")));
            this.btnFirstPage.Location = new System.Drawing.Point(87, 2);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(48, 41);
            this.btnFirstPage.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnFirstPage, "صفحه اول");
            this.btnFirstPage.UseVisualStyleBackColor = true;
            this.btnFirstPage.Visible = false;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // btnPrePage
            // 
            this.btnPrePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrePage.FlatAppearance.BorderSize = 0;
            this.btnPrePage.Image = ((System.Drawing.Image)(resources.GetObject("btnPrePage.Image")));
            this.btnPrePage.Location = new System.Drawing.Point(986, 2);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new System.Drawing.Size(39, 38);
            this.btnPrePage.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnPrePage, "صفحه قبلی");
            this.btnPrePage.UseVisualStyleBackColor = true;
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            // 
            // txtPage
            // 
            this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPage.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPage.Location = new System.Drawing.Point(1109, 8);
            this.txtPage.Name = "txtPage";
            this.txtPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPage.Size = new System.Drawing.Size(47, 26);
            this.txtPage.TabIndex = 3;
            this.txtPage.Text = "1";
            this.txtPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPage.Enter += new System.EventHandler(this.txtPage_Enter);
            this.txtPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPage_KeyDown);
            this.txtPage.Leave += new System.EventHandler(this.txtPage_Leave);
            // 
            // lblPageCount
            // 
            this.lblPageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageCount.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageCount.Location = new System.Drawing.Point(1045, 8);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPageCount.Size = new System.Drawing.Size(66, 26);
            this.lblPageCount.TabIndex = 122;
            this.lblPageCount.Text = "----";
            this.lblPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlContainer
            // 
            this.pnlContainer.BackColor = System.Drawing.Color.Gray;
            this.pnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContainer.Controls.Add(this.lblPageNumber);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 43);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(892, 653);
            this.pnlContainer.TabIndex = 0;
            this.pnlContainer.SizeChanged += new System.EventHandler(this.pnlContainer_SizeChanged);
            this.pnlContainer.MouseEnter += new System.EventHandler(this.pnlContainer_MouseEnter);
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(253)))), ((int)(((byte)(221)))));
            this.lblPageNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPageNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPageNumber.Location = new System.Drawing.Point(791, -1);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(100, 29);
            this.lblPageNumber.TabIndex = 120;
            this.lblPageNumber.Text = "255";
            this.lblPageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPageNumber.Visible = false;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.LargeChange = 101;
            this.vScrollBar1.Location = new System.Drawing.Point(892, 43);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(16, 653);
            this.vScrollBar1.SmallChange = 100;
            this.vScrollBar1.TabIndex = 5;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.MouseEnter += new System.EventHandler(this.vScrollBar1_MouseEnter);
            // 
            // tvBookmarks
            // 
            this.tvBookmarks.Dock = System.Windows.Forms.DockStyle.Right;
            this.tvBookmarks.Font = new System.Drawing.Font("Nazli", 12.25F);
            this.tvBookmarks.Location = new System.Drawing.Point(908, 43);
            this.tvBookmarks.Name = "tvBookmarks";
            this.tvBookmarks.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tvBookmarks.RightToLeftLayout = true;
            this.tvBookmarks.Size = new System.Drawing.Size(297, 653);
            this.tvBookmarks.TabIndex = 10;
            this.tvBookmarks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBookmarks_AfterSelect);
            // 
            // contextMenuStripBookmark
            // 
            this.contextMenuStripBookmark.Font = new System.Drawing.Font("Nazli", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.contextMenuStripBookmark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bookmarkToolStripMenuItem,
            this.removeBookmarkToolStripMenuItem});
            this.contextMenuStripBookmark.Name = "contextMenuStripBookmark";
            this.contextMenuStripBookmark.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStripBookmark.Size = new System.Drawing.Size(176, 64);
            this.contextMenuStripBookmark.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBookmark_Opening);
            // 
            // bookmarkToolStripMenuItem
            // 
            this.bookmarkToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bookmarkToolStripMenuItem.Image")));
            this.bookmarkToolStripMenuItem.Name = "bookmarkToolStripMenuItem";
            this.bookmarkToolStripMenuItem.Size = new System.Drawing.Size(175, 30);
            this.bookmarkToolStripMenuItem.Text = "علامتگذاری صفحه";
            this.bookmarkToolStripMenuItem.Click += new System.EventHandler(this.bookmarkToolStripMenuItem_Click);
            // 
            // removeBookmarkToolStripMenuItem
            // 
            this.removeBookmarkToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeBookmarkToolStripMenuItem.Image")));
            this.removeBookmarkToolStripMenuItem.Name = "removeBookmarkToolStripMenuItem";
            this.removeBookmarkToolStripMenuItem.Size = new System.Drawing.Size(175, 30);
            this.removeBookmarkToolStripMenuItem.Text = "حذف علامتگذاری";
            this.removeBookmarkToolStripMenuItem.Click += new System.EventHandler(this.removeBookmarkToolStripMenuItem_Click);
            // 
            // picBoxPdfPage
            // 
            this.picBoxPdfPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxPdfPage.Image = ((System.Drawing.Image)(resources.GetObject("picBoxPdfPage.Image")));
            this.picBoxPdfPage.Location = new System.Drawing.Point(715, 73);
            this.picBoxPdfPage.Name = "picBoxPdfPage";
            this.picBoxPdfPage.Size = new System.Drawing.Size(102, 99);
            this.picBoxPdfPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxPdfPage.TabIndex = 1;
            this.picBoxPdfPage.TabStop = false;
            this.picBoxPdfPage.Visible = false;
            this.picBoxPdfPage.Click += new System.EventHandler(this.picBoxPdfPage_Click);
            this.picBoxPdfPage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBoxPdfPage_MouseMove);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.picBoxPdfPage);
            this.Controls.Add(this.tvBookmarks);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "PdfViewer";
            this.Size = new System.Drawing.Size(1205, 696);
            this.Resize += new System.EventHandler(this.PdfViewer_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxShowTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHideTreeView)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.contextMenuStripBookmark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPdfPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.GroupBox grpSeperate4;
        private System.Windows.Forms.GroupBox grpSeperate3;
        private System.Windows.Forms.Button btnFitShowFullPage;
        private System.Windows.Forms.Button btnFitToPage;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpSeperate2;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.GroupBox grpSeperate1;
        private System.Windows.Forms.Button btnLastPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Button btnFirstPage;
        private System.Windows.Forms.Button btnPrePage;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.TreeView tvBookmarks;
        private System.Windows.Forms.Button btnShowHideBookmark;
        private System.Windows.Forms.PictureBox picBoxShowTreeView;
        private System.Windows.Forms.PictureBox picBoxHideTreeView;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnNote;
        public System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnBookmark;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBookmark;
        private System.Windows.Forms.ToolStripMenuItem bookmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeBookmarkToolStripMenuItem;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.PictureBox picBoxPdfPage;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblPageNumber;
        private System.Windows.Forms.Label lblPageCount;
        private System.Windows.Forms.Button btnOpenInAcrobat;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
