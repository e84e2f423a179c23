namespace Alvobex
{
    partial class FrmAuthorsAndTranslators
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAuthorsAndTranslators));
            this.imageListBook = new System.Windows.Forms.ImageList(this.components);
            this.imageBook = new System.Windows.Forms.ImageList(this.components);
            this.SearchTimer = new System.Windows.Forms.Timer(this.components);
            this.tcBookList = new System.Windows.Forms.TabControl();
            this.tpAuthors = new STabPage();
            this.tpAuthors_grp3 = new SGroupBox();
            this.tpAuthors_picBoxAuthor = new System.Windows.Forms.PictureBox();
            this.tpAuthors_grp2 = new SGroupBox();
            this.tpAuthors_txtAboutAuthor = new System.Windows.Forms.TextBox();
            this.tpAuthors_grp1 = new SGroupBox();
            this.tpAllBook_rdoAnyWords = new SRadioButton();
            this.tpAllBook_rdoAllWords = new SRadioButton();
            this.tpAllBook_cmbSearchKey = new System.Windows.Forms.ComboBox();
            this.tpAuthors_tvAuthorsLists = new System.Windows.Forms.TreeView();
            this.tpAuthors_grp4 = new SGroupBox();
            this.tpAuthors_lvUpdateBooks = new System.Windows.Forms.ListView();
            this.TpAuthors_clum1 = new SColumnHeader();
            this.TpAuthors_clum2 = new SColumnHeader();
            this.TpAuthors_clum3 = new SColumnHeader();
            this.TpAuthors_clum4 = new System.Windows.Forms.ColumnHeader();
            this.TpAuthors_clum5 = new SColumnHeader();
            this.TpUpdateBook = new STabPage();
            this.TpUpdateBook_grp1 = new SGroupBox();
            this.tcBookList.SuspendLayout();
            this.tpAuthors.SuspendLayout();
            this.tpAuthors_grp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpAuthors_picBoxAuthor)).BeginInit();
            this.tpAuthors_grp2.SuspendLayout();
            this.tpAuthors_grp1.SuspendLayout();
            this.tpAuthors_grp4.SuspendLayout();
            this.TpUpdateBook.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListBook
            // 
            this.imageListBook.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBook.ImageStream")));
            this.imageListBook.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBook.Images.SetKeyName(0, "Muslim_Male 25.png");
            this.imageListBook.Images.SetKeyName(1, "2.png");
            this.imageListBook.Images.SetKeyName(2, "3.png");
            this.imageListBook.Images.SetKeyName(3, "4.png");
            this.imageListBook.Images.SetKeyName(4, "5.png");
            this.imageListBook.Images.SetKeyName(5, "6.png");
            this.imageListBook.Images.SetKeyName(6, "7.png");
            this.imageListBook.Images.SetKeyName(7, "8.png");
            this.imageListBook.Images.SetKeyName(8, "9.png");
            this.imageListBook.Images.SetKeyName(9, "10.png");
            this.imageListBook.Images.SetKeyName(10, "1.png");
            // 
            // imageBook
            // 
            this.imageBook.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageBook.ImageStream")));
            this.imageBook.TransparentColor = System.Drawing.Color.Transparent;
            this.imageBook.Images.SetKeyName(0, "affbe61e618f1.png");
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
            this.tcBookList.Controls.Add(this.tpAuthors);
            this.tcBookList.Controls.Add(this.TpUpdateBook);
            this.tcBookList.Font = new System.Drawing.Font("Nazli", 12F);
            this.tcBookList.Location = new System.Drawing.Point(0, 0);
            this.tcBookList.Name = "tcBookList";
            this.tcBookList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tcBookList.RightToLeftLayout = true;
            this.tcBookList.SelectedIndex = 0;
            this.tcBookList.Size = new System.Drawing.Size(1248, 710);
            this.tcBookList.TabIndex = 8;
            // 
            // tpAuthors
            // 
            this.tpAuthors.BackColor = System.Drawing.Color.White;
            this.tpAuthors.Controls.Add(this.tpAuthors_grp3);
            this.tpAuthors.Controls.Add(this.tpAuthors_grp2);
            this.tpAuthors.Controls.Add(this.tpAuthors_grp1);
            this.tpAuthors.Controls.Add(this.tpAuthors_grp4);
            this.tpAuthors.Font = new System.Drawing.Font("Nazli", 12F, System.Drawing.FontStyle.Bold);
            this.tpAuthors.Location = new System.Drawing.Point(4, 34);
            this.tpAuthors.Name = "tpAuthors";
            this.tpAuthors.Padding = new System.Windows.Forms.Padding(3);
            this.tpAuthors.Size = new System.Drawing.Size(1240, 672);
            this.tpAuthors.TabIndex = 0;
            this.tpAuthors.Text = "لیست مؤلفین";
            this.tpAuthors.TextCode = 1131;
            // 
            // tpAuthors_grp3
            // 
            this.tpAuthors_grp3.Controls.Add(this.tpAuthors_picBoxAuthor);
            this.tpAuthors_grp3.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.tpAuthors_grp3.ForeColor = System.Drawing.Color.Maroon;
            this.tpAuthors_grp3.Location = new System.Drawing.Point(6, 1);
            this.tpAuthors_grp3.Name = "tpAuthors_grp3";
            this.tpAuthors_grp3.Size = new System.Drawing.Size(208, 281);
            this.tpAuthors_grp3.TabIndex = 118;
            this.tpAuthors_grp3.TabStop = false;
            this.tpAuthors_grp3.Text = "تصویر مؤلف";
            this.tpAuthors_grp3.TextCode = 1133;
            // 
            // tpAuthors_picBoxAuthor
            // 
            this.tpAuthors_picBoxAuthor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAuthors_picBoxAuthor.Image = ((System.Drawing.Image)(resources.GetObject("tpAuthors_picBoxAuthor.Image")));
            this.tpAuthors_picBoxAuthor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tpAuthors_picBoxAuthor.Location = new System.Drawing.Point(9, 25);
            this.tpAuthors_picBoxAuthor.Name = "tpAuthors_picBoxAuthor";
            this.tpAuthors_picBoxAuthor.Size = new System.Drawing.Size(189, 247);
            this.tpAuthors_picBoxAuthor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.tpAuthors_picBoxAuthor.TabIndex = 95;
            this.tpAuthors_picBoxAuthor.TabStop = false;
            // 
            // tpAuthors_grp2
            // 
            this.tpAuthors_grp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAuthors_grp2.Controls.Add(this.tpAuthors_txtAboutAuthor);
            this.tpAuthors_grp2.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.tpAuthors_grp2.ForeColor = System.Drawing.Color.Maroon;
            this.tpAuthors_grp2.Location = new System.Drawing.Point(220, 1);
            this.tpAuthors_grp2.Name = "tpAuthors_grp2";
            this.tpAuthors_grp2.Size = new System.Drawing.Size(637, 279);
            this.tpAuthors_grp2.TabIndex = 117;
            this.tpAuthors_grp2.TabStop = false;
            this.tpAuthors_grp2.Text = "شرح حال مؤلف";
            this.tpAuthors_grp2.TextCode = 1132;
            // 
            // tpAuthors_txtAboutAuthor
            // 
            this.tpAuthors_txtAboutAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAuthors_txtAboutAuthor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(220)))));
            this.tpAuthors_txtAboutAuthor.Font = new System.Drawing.Font("Nazli", 15F);
            this.tpAuthors_txtAboutAuthor.Location = new System.Drawing.Point(6, 25);
            this.tpAuthors_txtAboutAuthor.Multiline = true;
            this.tpAuthors_txtAboutAuthor.Name = "tpAuthors_txtAboutAuthor";
            this.tpAuthors_txtAboutAuthor.ReadOnly = true;
            this.tpAuthors_txtAboutAuthor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tpAuthors_txtAboutAuthor.Size = new System.Drawing.Size(625, 247);
            this.tpAuthors_txtAboutAuthor.TabIndex = 0;
            // 
            // tpAuthors_grp1
            // 
            this.tpAuthors_grp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAuthors_grp1.Controls.Add(this.tpAllBook_rdoAnyWords);
            this.tpAuthors_grp1.Controls.Add(this.tpAllBook_rdoAllWords);
            this.tpAuthors_grp1.Controls.Add(this.tpAllBook_cmbSearchKey);
            this.tpAuthors_grp1.Controls.Add(this.tpAuthors_tvAuthorsLists);
            this.tpAuthors_grp1.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.tpAuthors_grp1.ForeColor = System.Drawing.Color.Maroon;
            this.tpAuthors_grp1.Location = new System.Drawing.Point(863, 1);
            this.tpAuthors_grp1.Name = "tpAuthors_grp1";
            this.tpAuthors_grp1.Size = new System.Drawing.Size(375, 668);
            this.tpAuthors_grp1.TabIndex = 1;
            this.tpAuthors_grp1.TabStop = false;
            this.tpAuthors_grp1.Text = "لیست مؤلفین";
            this.tpAuthors_grp1.TextCode = 1131;
            // 
            // tpAllBook_rdoAnyWords
            // 
            this.tpAllBook_rdoAnyWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAllBook_rdoAnyWords.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_rdoAnyWords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tpAllBook_rdoAnyWords.Location = new System.Drawing.Point(189, 68);
            this.tpAllBook_rdoAnyWords.Name = "tpAllBook_rdoAnyWords";
            this.tpAllBook_rdoAnyWords.Size = new System.Drawing.Size(180, 28);
            this.tpAllBook_rdoAnyWords.TabIndex = 57;
            this.tpAllBook_rdoAnyWords.Text = "شامل یکی از کلمات";
            this.tpAllBook_rdoAnyWords.TextCode = 106;
            this.tpAllBook_rdoAnyWords.UseVisualStyleBackColor = true;
            this.tpAllBook_rdoAnyWords.CheckedChanged += new System.EventHandler(this.tpAllBook_rdoAnyWords_CheckedChanged);
            // 
            // tpAllBook_rdoAllWords
            // 
            this.tpAllBook_rdoAllWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAllBook_rdoAllWords.Checked = true;
            this.tpAllBook_rdoAllWords.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_rdoAllWords.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tpAllBook_rdoAllWords.Location = new System.Drawing.Point(6, 68);
            this.tpAllBook_rdoAllWords.Name = "tpAllBook_rdoAllWords";
            this.tpAllBook_rdoAllWords.Size = new System.Drawing.Size(180, 28);
            this.tpAllBook_rdoAllWords.TabIndex = 58;
            this.tpAllBook_rdoAllWords.TabStop = true;
            this.tpAllBook_rdoAllWords.Text = "شامل تمام کلمات";
            this.tpAllBook_rdoAllWords.TextCode = 107;
            this.tpAllBook_rdoAllWords.UseVisualStyleBackColor = true;
            this.tpAllBook_rdoAllWords.CheckedChanged += new System.EventHandler(this.tpAllBook_rdoAnyWords_CheckedChanged);
            // 
            // tpAllBook_cmbSearchKey
            // 
            this.tpAllBook_cmbSearchKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAllBook_cmbSearchKey.BackColor = System.Drawing.Color.White;
            this.tpAllBook_cmbSearchKey.DropDownHeight = 250;
            this.tpAllBook_cmbSearchKey.DropDownWidth = 295;
            this.tpAllBook_cmbSearchKey.Font = new System.Drawing.Font("Nazli", 11.25F, System.Drawing.FontStyle.Bold);
            this.tpAllBook_cmbSearchKey.FormattingEnabled = true;
            this.tpAllBook_cmbSearchKey.IntegralHeight = false;
            this.tpAllBook_cmbSearchKey.Location = new System.Drawing.Point(6, 32);
            this.tpAllBook_cmbSearchKey.MaxDropDownItems = 10;
            this.tpAllBook_cmbSearchKey.Name = "tpAllBook_cmbSearchKey";
            this.tpAllBook_cmbSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tpAllBook_cmbSearchKey.Size = new System.Drawing.Size(364, 33);
            this.tpAllBook_cmbSearchKey.Sorted = true;
            this.tpAllBook_cmbSearchKey.TabIndex = 52;
            this.tpAllBook_cmbSearchKey.Enter += new System.EventHandler(this.tpAuthors_cmbSearchAuthorsKey_Enter);
            this.tpAllBook_cmbSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tpAuthors_cmbSearchAuthorsKey_KeyDown);
            this.tpAllBook_cmbSearchKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tpAllBook_cmbSearchKey_KeyPress);
            // 
            // tpAuthors_tvAuthorsLists
            // 
            this.tpAuthors_tvAuthorsLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAuthors_tvAuthorsLists.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(220)))));
            this.tpAuthors_tvAuthorsLists.Font = new System.Drawing.Font("Nazli", 12F);
            this.tpAuthors_tvAuthorsLists.FullRowSelect = true;
            this.tpAuthors_tvAuthorsLists.ImageIndex = 0;
            this.tpAuthors_tvAuthorsLists.ImageList = this.imageListBook;
            this.tpAuthors_tvAuthorsLists.Location = new System.Drawing.Point(6, 101);
            this.tpAuthors_tvAuthorsLists.Name = "tpAuthors_tvAuthorsLists";
            this.tpAuthors_tvAuthorsLists.RightToLeftLayout = true;
            this.tpAuthors_tvAuthorsLists.SelectedImageIndex = 0;
            this.tpAuthors_tvAuthorsLists.ShowNodeToolTips = true;
            this.tpAuthors_tvAuthorsLists.Size = new System.Drawing.Size(363, 561);
            this.tpAuthors_tvAuthorsLists.TabIndex = 0;
            this.tpAuthors_tvAuthorsLists.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tpAuthors_tvAuthorsLists_AfterSelect);
            // 
            // tpAuthors_grp4
            // 
            this.tpAuthors_grp4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAuthors_grp4.Controls.Add(this.tpAuthors_lvUpdateBooks);
            this.tpAuthors_grp4.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.tpAuthors_grp4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tpAuthors_grp4.Location = new System.Drawing.Point(5, 278);
            this.tpAuthors_grp4.Name = "tpAuthors_grp4";
            this.tpAuthors_grp4.Size = new System.Drawing.Size(854, 391);
            this.tpAuthors_grp4.TabIndex = 3;
            this.tpAuthors_grp4.TabStop = false;
            this.tpAuthors_grp4.Text = "کتاب های مؤلف";
            this.tpAuthors_grp4.TextCode = 1134;
            // 
            // tpAuthors_lvUpdateBooks
            // 
            this.tpAuthors_lvUpdateBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tpAuthors_lvUpdateBooks.BackColor = System.Drawing.Color.White;
            this.tpAuthors_lvUpdateBooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TpAuthors_clum1,
            this.TpAuthors_clum2,
            this.TpAuthors_clum3,
            this.TpAuthors_clum4,
            this.TpAuthors_clum5});
            this.tpAuthors_lvUpdateBooks.Font = new System.Drawing.Font("Nazli", 13F);
            this.tpAuthors_lvUpdateBooks.FullRowSelect = true;
            this.tpAuthors_lvUpdateBooks.GridLines = true;
            this.tpAuthors_lvUpdateBooks.LargeImageList = this.imageBook;
            this.tpAuthors_lvUpdateBooks.Location = new System.Drawing.Point(10, 32);
            this.tpAuthors_lvUpdateBooks.Name = "tpAuthors_lvUpdateBooks";
            this.tpAuthors_lvUpdateBooks.RightToLeftLayout = true;
            this.tpAuthors_lvUpdateBooks.Size = new System.Drawing.Size(836, 353);
            this.tpAuthors_lvUpdateBooks.SmallImageList = this.imageBook;
            this.tpAuthors_lvUpdateBooks.TabIndex = 94;
            this.tpAuthors_lvUpdateBooks.UseCompatibleStateImageBehavior = false;
            this.tpAuthors_lvUpdateBooks.View = System.Windows.Forms.View.Tile;
            this.tpAuthors_lvUpdateBooks.SelectedIndexChanged += new System.EventHandler(this.tpAuthors_lvUpdateBooks_SelectedIndexChanged);
            // 
            // TpAuthors_clum1
            // 
            this.TpAuthors_clum1.Text = "ردیف";
            this.TpAuthors_clum1.TextCode = 1135;
            // 
            // TpAuthors_clum2
            // 
            this.TpAuthors_clum2.Text = "نام کتاب";
            this.TpAuthors_clum2.TextCode = 1136;
            this.TpAuthors_clum2.Width = 332;
            // 
            // TpAuthors_clum3
            // 
            this.TpAuthors_clum3.Text = "موجود است ؟";
            this.TpAuthors_clum3.TextCode = 1137;
            this.TpAuthors_clum3.Width = 130;
            // 
            // TpAuthors_clum4
            // 
            this.TpAuthors_clum4.Text = "موضوع";
            this.TpAuthors_clum4.Width = 181;
            // 
            // TpAuthors_clum5
            // 
            this.TpAuthors_clum5.Text = "تعداد صفحات";
            this.TpAuthors_clum5.TextCode = 1138;
            this.TpAuthors_clum5.Width = 130;
            // 
            // TpUpdateBook
            // 
            this.TpUpdateBook.BackColor = System.Drawing.Color.White;
            this.TpUpdateBook.Controls.Add(this.TpUpdateBook_grp1);
            this.TpUpdateBook.Location = new System.Drawing.Point(4, 34);
            this.TpUpdateBook.Name = "TpUpdateBook";
            this.TpUpdateBook.Size = new System.Drawing.Size(1240, 672);
            this.TpUpdateBook.TabIndex = 2;
            this.TpUpdateBook.Text = "لیست مترجمین";
            this.TpUpdateBook.TextCode = 0;
            // 
            // TpUpdateBook_grp1
            // 
            this.TpUpdateBook_grp1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TpUpdateBook_grp1.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.TpUpdateBook_grp1.ForeColor = System.Drawing.Color.Maroon;
            this.TpUpdateBook_grp1.Location = new System.Drawing.Point(5, 1);
            this.TpUpdateBook_grp1.Name = "TpUpdateBook_grp1";
            this.TpUpdateBook_grp1.Size = new System.Drawing.Size(1233, 482);
            this.TpUpdateBook_grp1.TabIndex = 93;
            this.TpUpdateBook_grp1.TabStop = false;
            this.TpUpdateBook_grp1.Text = "لیست کتاب های موجود در کتابخانه ";
            this.TpUpdateBook_grp1.TextCode = 0;
            // 
            // FrmAuthorsAndTranslators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1248, 710);
            this.Controls.Add(this.tcBookList);
            this.MinimizeBox = false;
            this.Name = "FrmAuthorsAndTranslators";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAuthorsAndTranslators";
            this.TextCode = 1131;
            this.Load += new System.EventHandler(this.FrmAuthorsAndTranslators_Load);
            this.tcBookList.ResumeLayout(false);
            this.tpAuthors.ResumeLayout(false);
            this.tpAuthors_grp3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpAuthors_picBoxAuthor)).EndInit();
            this.tpAuthors_grp2.ResumeLayout(false);
            this.tpAuthors_grp2.PerformLayout();
            this.tpAuthors_grp1.ResumeLayout(false);
            this.tpAuthors_grp4.ResumeLayout(false);
            this.TpUpdateBook.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.TabControl tcBookList;
        private STabPage tpAuthors;
        private SGroupBox tpAuthors_grp1;
        private System.Windows.Forms.ComboBox tpAllBook_cmbSearchKey;
        private System.Windows.Forms.TreeView tpAuthors_tvAuthorsLists;
        public STabPage TpUpdateBook;
        private SGroupBox TpUpdateBook_grp1;
        private SGroupBox tpAuthors_grp4;
        private SGroupBox tpAuthors_grp3;
        private System.Windows.Forms.PictureBox tpAuthors_picBoxAuthor;
        private SGroupBox tpAuthors_grp2;
        private System.Windows.Forms.ImageList imageListBook;
        private System.Windows.Forms.TextBox tpAuthors_txtAboutAuthor;
        private System.Windows.Forms.ListView tpAuthors_lvUpdateBooks;
        private SColumnHeader TpAuthors_clum1;
        private SColumnHeader TpAuthors_clum2;
        private SColumnHeader TpAuthors_clum3;
        private System.Windows.Forms.ImageList imageBook;
        private SColumnHeader TpAuthors_clum5;
        private System.Windows.Forms.ColumnHeader TpAuthors_clum4;
        private System.Windows.Forms.Timer SearchTimer;
        private SRadioButton tpAllBook_rdoAnyWords;
        private SRadioButton tpAllBook_rdoAllWords;
    }
}
