namespace Alvobex
{
    partial class FrmSelectBookForSearch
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectBookForSearch));
            this.SearchTimer = new System.Windows.Forms.Timer(this.components);
            this.tcBookList = new System.Windows.Forms.TabControl();
            this.tpAllBook = new STabPage();
            this.btnCancel = new SButton();
            this.btnOk = new SButton();
            this.grp1 = new SGroupBox();
            this.btnSelectedBookLanguage = new SButton();
            this.sLabel3 = new SLabel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnListMode = new SButton();
            this.sLabel2 = new SLabel();
            this.sLabel1 = new SLabel();
            this.tvLists = new System.Windows.Forms.TreeView();
            this.imageListBook = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripLanguage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tpAllBook_tsmiLngFarsi = new SToolStripMenuItem();
            this.tpAllBook_tsmiLngArabic = new SToolStripMenuItem();
            this.tpAllBook_tsmiLngEnglish = new SToolStripMenuItem();
            this.tpAllBook_tsmiLngUrdu = new SToolStripMenuItem();
            this.tpAllBook_tsmiLngTajikian = new SToolStripMenuItem();
            this.tpAllBook_tsmiLngPashtu = new SToolStripMenuItem();
            this.tpAllBook_tsmiLngMalay = new SToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tpAllBook_tsmiLngMultiLanguage = new SToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tpAllBook_tsmiLngAllLanguage = new SToolStripMenuItem();
            this.contextMenuStripShowMode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tpAllBook_tsmiBookName = new SToolStripMenuItem();
            this.tpAllBook_tsmiAuthorName = new SToolStripMenuItem();
            this.tpAllBook_tsmiBookSubject = new SToolStripMenuItem();
            this.tcBookList.SuspendLayout();
            this.tpAllBook.SuspendLayout();
            this.grp1.SuspendLayout();
            this.contextMenuStripLanguage.SuspendLayout();
            this.contextMenuStripShowMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchTimer
            // 
            this.SearchTimer.Interval = 500;
            this.SearchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
            // 
            // tcBookList
            // 
            this.tcBookList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcBookList.Controls.Add(this.tpAllBook);
            this.tcBookList.Font = new System.Drawing.Font("Calibri", 12F);
            this.tcBookList.Location = new System.Drawing.Point(-3, -27);
            this.tcBookList.Name = "tcBookList";
            this.tcBookList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tcBookList.RightToLeftLayout = true;
            this.tcBookList.SelectedIndex = 0;
            this.tcBookList.Size = new System.Drawing.Size(609, 682);
            this.tcBookList.TabIndex = 8;
            // 
            // tpAllBook
            // 
            this.tpAllBook.BackColor = System.Drawing.Color.White;
            this.tpAllBook.Controls.Add(this.btnCancel);
            this.tpAllBook.Controls.Add(this.btnOk);
            this.tpAllBook.Controls.Add(this.grp1);
            this.tpAllBook.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
            this.tpAllBook.Location = new System.Drawing.Point(4, 28);
            this.tpAllBook.Name = "tpAllBook";
            this.tpAllBook.Padding = new System.Windows.Forms.Padding(3);
            this.tpAllBook.Size = new System.Drawing.Size(601, 650);
            this.tpAllBook.TabIndex = 0;
            this.tpAllBook.Text = "تعیین محدوده جستجو";
            this.tpAllBook.TextCode = 761;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Nazli", 13.75F);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(323, 606);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCancel.Size = new System.Drawing.Size(120, 38);
            this.btnCancel.TabIndex = 102;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextCode = 741;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Nazli", 13.75F);
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(444, 606);
            this.btnOk.Name = "btnOk";
            this.btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOk.Size = new System.Drawing.Size(154, 38);
            this.btnOk.TabIndex = 101;
            this.btnOk.Text = "تایید";
            this.btnOk.TextCode = 740;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grp1
            // 
            this.grp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp1.Controls.Add(this.btnSelectedBookLanguage);
            this.grp1.Controls.Add(this.sLabel3);
            this.grp1.Controls.Add(this.txtSearch);
            this.grp1.Controls.Add(this.btnListMode);
            this.grp1.Controls.Add(this.sLabel2);
            this.grp1.Controls.Add(this.sLabel1);
            this.grp1.Controls.Add(this.tvLists);
            this.grp1.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.grp1.ForeColor = System.Drawing.Color.Maroon;
            this.grp1.Location = new System.Drawing.Point(9, 6);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(587, 596);
            this.grp1.TabIndex = 100;
            this.grp1.TabStop = false;
            this.grp1.Text = "لیست کتاب ها";
            this.grp1.TextCode = 102;
            // 
            // btnSelectedBookLanguage
            // 
            this.btnSelectedBookLanguage.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.btnSelectedBookLanguage.ForeColor = System.Drawing.Color.Black;
            this.btnSelectedBookLanguage.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSelectedBookLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectedBookLanguage.Location = new System.Drawing.Point(6, 24);
            this.btnSelectedBookLanguage.Name = "btnSelectedBookLanguage";
            this.btnSelectedBookLanguage.Size = new System.Drawing.Size(181, 40);
            this.btnSelectedBookLanguage.TabIndex = 122;
            this.btnSelectedBookLanguage.Text = "نام کتاب";
            this.btnSelectedBookLanguage.TextCode = 0;
            this.btnSelectedBookLanguage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectedBookLanguage.UseVisualStyleBackColor = true;
            this.btnSelectedBookLanguage.Click += new System.EventHandler(this.tpAllBook_btnSelectedBookLanguage_Click);
            // 
            // sLabel3
            // 
            this.sLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sLabel3.BackColor = System.Drawing.Color.Transparent;
            this.sLabel3.Font = new System.Drawing.Font("Nazli", 13.24F);
            this.sLabel3.ForeColor = System.Drawing.Color.Black;
            this.sLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sLabel3.Location = new System.Drawing.Point(327, 31);
            this.sLabel3.Name = "sLabel3";
            this.sLabel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sLabel3.Size = new System.Drawing.Size(254, 26);
            this.sLabel3.TabIndex = 123;
            this.sLabel3.Text = "نمایش کتاب های نوشته شده به زبان :";
            this.sLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sLabel3.TextCode = 182;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Font = new System.Drawing.Font("Nazli", 9.75F);
            this.txtSearch.Location = new System.Drawing.Point(6, 119);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(496, 27);
            this.txtSearch.TabIndex = 121;
            this.txtSearch.TextChanged += new System.EventHandler(this.tpAllBook_txtSearch_TextChanged);
            this.txtSearch.Enter += new System.EventHandler(this.tpAllBook_txtSearch_Enter);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tpAllBook_txtSearch_KeyPress);
            this.txtSearch.Leave += new System.EventHandler(this.tpAllBook_txtSearch_Leave);
            // 
            // btnListMode
            // 
            this.btnListMode.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.btnListMode.ForeColor = System.Drawing.Color.Black;
            this.btnListMode.Image = ((System.Drawing.Image)(resources.GetObject("btnListMode.Image")));
            this.btnListMode.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnListMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnListMode.Location = new System.Drawing.Point(6, 69);
            this.btnListMode.Name = "btnListMode";
            this.btnListMode.Size = new System.Drawing.Size(181, 40);
            this.btnListMode.TabIndex = 120;
            this.btnListMode.Text = "نام کتاب";
            this.btnListMode.TextCode = 103;
            this.btnListMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnListMode.UseVisualStyleBackColor = true;
            this.btnListMode.Click += new System.EventHandler(this.tpAllBook_btnListMode_Click);
            // 
            // sLabel2
            // 
            this.sLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sLabel2.BackColor = System.Drawing.Color.Transparent;
            this.sLabel2.Font = new System.Drawing.Font("Nazli", 13.24F);
            this.sLabel2.ForeColor = System.Drawing.Color.Black;
            this.sLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sLabel2.Location = new System.Drawing.Point(508, 116);
            this.sLabel2.Name = "sLabel2";
            this.sLabel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sLabel2.Size = new System.Drawing.Size(73, 26);
            this.sLabel2.TabIndex = 117;
            this.sLabel2.Text = "جستجو:";
            this.sLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sLabel2.TextCode = 181;
            // 
            // sLabel1
            // 
            this.sLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sLabel1.BackColor = System.Drawing.Color.Transparent;
            this.sLabel1.Font = new System.Drawing.Font("Nazli", 13.24F);
            this.sLabel1.ForeColor = System.Drawing.Color.Black;
            this.sLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sLabel1.Location = new System.Drawing.Point(343, 75);
            this.sLabel1.Name = "sLabel1";
            this.sLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sLabel1.Size = new System.Drawing.Size(238, 26);
            this.sLabel1.TabIndex = 116;
            this.sLabel1.Text = "دسته بندی لیست بر اساس :";
            this.sLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sLabel1.TextCode = 183;
            // 
            // tvLists
            // 
            this.tvLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvLists.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvLists.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvLists.CheckBoxes = true;
            this.tvLists.Font = new System.Drawing.Font("Nazli", 12F);
            this.tvLists.FullRowSelect = true;
            this.tvLists.HideSelection = false;
            this.tvLists.ImageIndex = 0;
            this.tvLists.ImageList = this.imageListBook;
            this.tvLists.Location = new System.Drawing.Point(6, 159);
            this.tvLists.Name = "tvLists";
            this.tvLists.RightToLeftLayout = true;
            this.tvLists.SelectedImageIndex = 0;
            this.tvLists.ShowNodeToolTips = true;
            this.tvLists.Size = new System.Drawing.Size(575, 428);
            this.tvLists.TabIndex = 0;
            this.tvLists.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvLists_AfterCheck);
            this.tvLists.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLists_NodeMouseClick);
            this.tvLists.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvLists_MouseDown);
            // 
            // imageListBook
            // 
            this.imageListBook.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBook.ImageStream")));
            this.imageListBook.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBook.Images.SetKeyName(0, "1.png");
            this.imageListBook.Images.SetKeyName(1, "2.png");
            this.imageListBook.Images.SetKeyName(2, "3.png");
            this.imageListBook.Images.SetKeyName(3, "4.png");
            this.imageListBook.Images.SetKeyName(4, "5.png");
            this.imageListBook.Images.SetKeyName(5, "6.png");
            this.imageListBook.Images.SetKeyName(6, "7.png");
            this.imageListBook.Images.SetKeyName(7, "8.png");
            this.imageListBook.Images.SetKeyName(8, "9.png");
            this.imageListBook.Images.SetKeyName(9, "10.png");
            this.imageListBook.Images.SetKeyName(10, "11.png");
            // 
            // contextMenuStripLanguage
            // 
            this.contextMenuStripLanguage.BackColor = System.Drawing.Color.White;
            this.contextMenuStripLanguage.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.contextMenuStripLanguage.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStripLanguage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpAllBook_tsmiLngFarsi,
            this.tpAllBook_tsmiLngArabic,
            this.tpAllBook_tsmiLngEnglish,
            this.tpAllBook_tsmiLngUrdu,
            this.tpAllBook_tsmiLngTajikian,
            this.tpAllBook_tsmiLngPashtu,
            this.tpAllBook_tsmiLngMalay,
            this.toolStripSeparator7,
            this.tpAllBook_tsmiLngMultiLanguage,
            this.toolStripSeparator8,
            this.tpAllBook_tsmiLngAllLanguage});
            this.contextMenuStripLanguage.Name = "contextMenuStrip1";
            this.contextMenuStripLanguage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStripLanguage.ShowCheckMargin = true;
            this.contextMenuStripLanguage.Size = new System.Drawing.Size(209, 358);
            // 
            // tpAllBook_tsmiLngFarsi
            // 
            this.tpAllBook_tsmiLngFarsi.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngFarsi.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngFarsi.Image")));
            this.tpAllBook_tsmiLngFarsi.Name = "tpAllBook_tsmiLngFarsi";
            this.tpAllBook_tsmiLngFarsi.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngFarsi.Tag = "fa";
            this.tpAllBook_tsmiLngFarsi.Text = "فارسی";
            this.tpAllBook_tsmiLngFarsi.TextCode = 1150;
            this.tpAllBook_tsmiLngFarsi.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngArabic
            // 
            this.tpAllBook_tsmiLngArabic.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngArabic.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngArabic.Image")));
            this.tpAllBook_tsmiLngArabic.Name = "tpAllBook_tsmiLngArabic";
            this.tpAllBook_tsmiLngArabic.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngArabic.Tag = "ar";
            this.tpAllBook_tsmiLngArabic.Text = "عربی";
            this.tpAllBook_tsmiLngArabic.TextCode = 1151;
            this.tpAllBook_tsmiLngArabic.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngEnglish
            // 
            this.tpAllBook_tsmiLngEnglish.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngEnglish.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngEnglish.Image")));
            this.tpAllBook_tsmiLngEnglish.Name = "tpAllBook_tsmiLngEnglish";
            this.tpAllBook_tsmiLngEnglish.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngEnglish.Tag = "en";
            this.tpAllBook_tsmiLngEnglish.Text = "انگلیسی";
            this.tpAllBook_tsmiLngEnglish.TextCode = 1152;
            this.tpAllBook_tsmiLngEnglish.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngUrdu
            // 
            this.tpAllBook_tsmiLngUrdu.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngUrdu.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngUrdu.Image")));
            this.tpAllBook_tsmiLngUrdu.Name = "tpAllBook_tsmiLngUrdu";
            this.tpAllBook_tsmiLngUrdu.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngUrdu.Tag = "ur";
            this.tpAllBook_tsmiLngUrdu.Text = "اردو";
            this.tpAllBook_tsmiLngUrdu.TextCode = 1153;
            this.tpAllBook_tsmiLngUrdu.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngTajikian
            // 
            this.tpAllBook_tsmiLngTajikian.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngTajikian.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngTajikian.Image")));
            this.tpAllBook_tsmiLngTajikian.Name = "tpAllBook_tsmiLngTajikian";
            this.tpAllBook_tsmiLngTajikian.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngTajikian.Tag = "ta";
            this.tpAllBook_tsmiLngTajikian.Text = "تاجیکی";
            this.tpAllBook_tsmiLngTajikian.TextCode = 1154;
            this.tpAllBook_tsmiLngTajikian.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngPashtu
            // 
            this.tpAllBook_tsmiLngPashtu.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngPashtu.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngPashtu.Image")));
            this.tpAllBook_tsmiLngPashtu.Name = "tpAllBook_tsmiLngPashtu";
            this.tpAllBook_tsmiLngPashtu.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngPashtu.Tag = "pa";
            this.tpAllBook_tsmiLngPashtu.Text = "پشتو";
            this.tpAllBook_tsmiLngPashtu.TextCode = 1155;
            this.tpAllBook_tsmiLngPashtu.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngMalay
            // 
            this.tpAllBook_tsmiLngMalay.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tsmiLngMalay.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngMalay.Image")));
            this.tpAllBook_tsmiLngMalay.Name = "tpAllBook_tsmiLngMalay";
            this.tpAllBook_tsmiLngMalay.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngMalay.Tag = "my";
            this.tpAllBook_tsmiLngMalay.Text = "مالایی";
            this.tpAllBook_tsmiLngMalay.TextCode = 1156;
            this.tpAllBook_tsmiLngMalay.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(205, 6);
            // 
            // tpAllBook_tsmiLngMultiLanguage
            // 
            this.tpAllBook_tsmiLngMultiLanguage.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngMultiLanguage.Image")));
            this.tpAllBook_tsmiLngMultiLanguage.Name = "tpAllBook_tsmiLngMultiLanguage";
            this.tpAllBook_tsmiLngMultiLanguage.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngMultiLanguage.Tag = "MultiLanguage";
            this.tpAllBook_tsmiLngMultiLanguage.Text = "انتخاب چند زبان";
            this.tpAllBook_tsmiLngMultiLanguage.TextCode = 1157;
            this.tpAllBook_tsmiLngMultiLanguage.Click += new System.EventHandler(this.tpAllBook_tsmiLngMultiLanguage_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(205, 6);
            // 
            // tpAllBook_tsmiLngAllLanguage
            // 
            this.tpAllBook_tsmiLngAllLanguage.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiLngAllLanguage.Image")));
            this.tpAllBook_tsmiLngAllLanguage.Name = "tpAllBook_tsmiLngAllLanguage";
            this.tpAllBook_tsmiLngAllLanguage.Size = new System.Drawing.Size(208, 38);
            this.tpAllBook_tsmiLngAllLanguage.Tag = "all";
            this.tpAllBook_tsmiLngAllLanguage.Text = "همه زبان ها";
            this.tpAllBook_tsmiLngAllLanguage.TextCode = 1158;
            this.tpAllBook_tsmiLngAllLanguage.Click += new System.EventHandler(this.tpAllBook_tsmiLngAllLanguage_Click);
            // 
            // contextMenuStripShowMode
            // 
            this.contextMenuStripShowMode.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.contextMenuStripShowMode.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStripShowMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpAllBook_tsmiBookName,
            this.tpAllBook_tsmiAuthorName,
            this.tpAllBook_tsmiBookSubject});
            this.contextMenuStripShowMode.Name = "contextMenuStripShowMode";
            this.contextMenuStripShowMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStripShowMode.Size = new System.Drawing.Size(166, 118);
            // 
            // tpAllBook_tsmiBookName
            // 
            this.tpAllBook_tsmiBookName.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiBookName.Image")));
            this.tpAllBook_tsmiBookName.Name = "tpAllBook_tsmiBookName";
            this.tpAllBook_tsmiBookName.Size = new System.Drawing.Size(165, 38);
            this.tpAllBook_tsmiBookName.Text = "نام کتاب";
            this.tpAllBook_tsmiBookName.TextCode = 103;
            this.tpAllBook_tsmiBookName.Click += new System.EventHandler(this.tpAllBook_tsmiBookName_Click);
            // 
            // tpAllBook_tsmiAuthorName
            // 
            this.tpAllBook_tsmiAuthorName.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiAuthorName.Image")));
            this.tpAllBook_tsmiAuthorName.Name = "tpAllBook_tsmiAuthorName";
            this.tpAllBook_tsmiAuthorName.Size = new System.Drawing.Size(165, 38);
            this.tpAllBook_tsmiAuthorName.Text = "نام مؤلف";
            this.tpAllBook_tsmiAuthorName.TextCode = 104;
            this.tpAllBook_tsmiAuthorName.Click += new System.EventHandler(this.tpAllBook_tsmiAuthorName_Click);
            // 
            // tpAllBook_tsmiBookSubject
            // 
            this.tpAllBook_tsmiBookSubject.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_tsmiBookSubject.Image")));
            this.tpAllBook_tsmiBookSubject.Name = "tpAllBook_tsmiBookSubject";
            this.tpAllBook_tsmiBookSubject.Size = new System.Drawing.Size(165, 38);
            this.tpAllBook_tsmiBookSubject.Text = "موضوع کتاب";
            this.tpAllBook_tsmiBookSubject.TextCode = 105;
            this.tpAllBook_tsmiBookSubject.Click += new System.EventHandler(this.tpAllBook_tsmiBookSubject_Click);
            // 
            // FrmSelectBookForSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(605, 653);
            this.Controls.Add(this.tcBookList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "FrmSelectBookForSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جستجو";
            this.TextCode = 1309;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectBookForSearch_FormClosing);
            this.Load += new System.EventHandler(this.FrmSearch_Load);
            this.tcBookList.ResumeLayout(false);
            this.tpAllBook.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.contextMenuStripLanguage.ResumeLayout(false);
            this.contextMenuStripShowMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TabControl tcBookList;
        private STabPage tpAllBook;
        private System.Windows.Forms.Timer SearchTimer;
        private SGroupBox grp1;
        private SButton btnSelectedBookLanguage;
        private SLabel sLabel3;
        private System.Windows.Forms.TextBox txtSearch;
        private SButton btnListMode;
        private SLabel sLabel2;
        private SLabel sLabel1;
        private System.Windows.Forms.TreeView tvLists;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLanguage;
        private SToolStripMenuItem tpAllBook_tsmiLngFarsi;
        private SToolStripMenuItem tpAllBook_tsmiLngArabic;
        private SToolStripMenuItem tpAllBook_tsmiLngEnglish;
        private SToolStripMenuItem tpAllBook_tsmiLngUrdu;
        private SToolStripMenuItem tpAllBook_tsmiLngTajikian;
        private SToolStripMenuItem tpAllBook_tsmiLngPashtu;
        private SToolStripMenuItem tpAllBook_tsmiLngMalay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private SToolStripMenuItem tpAllBook_tsmiLngMultiLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private SToolStripMenuItem tpAllBook_tsmiLngAllLanguage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripShowMode;
        private SToolStripMenuItem tpAllBook_tsmiBookName;
        private SToolStripMenuItem tpAllBook_tsmiAuthorName;
        private SToolStripMenuItem tpAllBook_tsmiBookSubject;
        private System.Windows.Forms.ImageList imageListBook;
        private SButton btnCancel;
        private SButton btnOk;
    }
}
