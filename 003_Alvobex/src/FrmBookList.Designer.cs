namespace Alvobex
{
    partial class FrmBookList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBookList));
            this.contextMenuStrip_Copy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_LinkLableMenu_Copy = new SToolStripMenuItem();
            this.imageListFavorite = new System.Windows.Forms.ImageList(this.components);
            this.imageListDownload = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripBookDownload = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMSDownload_tsmi_SelecetBook = new SToolStripMenuItem();
            this.selectAllSToolStripMenuItem = new SToolStripMenuItem();
            this.deselectAllSToolStripMenuItem = new SToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMSDownload_tsmi_downloadSelectedBooks = new SToolStripMenuItem();
            this.contextMSDownload_tsmi_removeSelectedBooks = new SToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMSDownload_tsmi_cancel = new SToolStripMenuItem();
            this.imageListTC = new System.Windows.Forms.ImageList(this.components);
            this.SearchTimer = new System.Windows.Forms.Timer(this.components);
            this.imageListBook = new System.Windows.Forms.ImageList(this.components);
            this.prgsBarDownloadBook = new System.Windows.Forms.ProgressBar();
            this.tcBookList = new System.Windows.Forms.TabControl();
            this.tpAllBook = new STabPage();
            this.tpAllBook_grp2 = new SGroupBox();
            this.tpAllBook_btnPdfVersion = new SButton();
            this.tpAllBook_btnTextVersion = new SButton();
            this.tpAllBook_btnRefreshBookPic = new SButton();
            this.tpAllBook_lblBookLinkTitle = new SLabel();
            this.tpAllBook_lblDownloadPdfLink = new SLinkLabel();
            this.tpAllBook_btnBookControls = new SButton();
            this.tpAllBook_lblIsAvailable = new SLabel();
            this.tpAllBook_BookPicBox = new System.Windows.Forms.PictureBox();
            this.tpAllBook_WaitPicBox = new System.Windows.Forms.PictureBox();
            this.tpAllBook_lbl12 = new SLabel();
            this.tpAllBook_rtbAbstract = new System.Windows.Forms.RichTextBox();
            this.tpAllBook_lblSubject = new SLabel();
            this.tpAllBook_lbl1 = new SLabel();
            this.tpAllBook_lbl5 = new SLabel();
            this.tpAllBook_lblBookName = new SLabel();
            this.tpAllBook_lblDownloadDate = new SLabel();
            this.tpAllBook_lbl2 = new SLabel();
            this.tpAllBook_lbl11 = new SLabel();
            this.tpAllBook_lbl3 = new SLabel();
            this.tpAllBook_lblAuthorName = new SLinkLabel();
            this.tpAllBook_lblTranslator = new SLabel();
            this.tpAllBook_lblLanguage = new SLabel();
            this.tpAllBook_lbl8 = new SLabel();
            this.tpAllBook_lbl4 = new SLabel();
            this.tpAllBook_lblUpdateDate = new SLabel();
            this.tpAllBook_lblPageCount = new SLabel();
            this.tpAllBook_lbl9 = new SLabel();
            this.tpAllBook_grp1 = new SGroupBox();
            this.tpAllBook_btnSelectedBookLanguage = new SButton();
            this.sLabel3 = new SLabel();
            this.tpAllBook_txtSearch = new System.Windows.Forms.TextBox();
            this.tpAllBook_btnListMode = new SButton();
            this.sLabel2 = new SLabel();
            this.sLabel1 = new SLabel();
            this.tpAllBook_btnTreeViewMenu = new SButton();
            this.tpAllBook_cmbShowListModel = new System.Windows.Forms.ComboBox();
            this.tpAllBook_tvLists = new System.Windows.Forms.TreeView();
            this.TpUpdateBook = new STabPage();
            this.TpUpdateBook_grp1 = new SGroupBox();
            this.TpUpdateBook_lblNoBook = new SLabel();
            this.TpUpdateBook_prgsBookUpdate = new System.Windows.Forms.ProgressBar();
            this.TpUpdateBook_btnCheckNone = new SButton();
            this.TpUpdateBook_btnCheckAll = new SButton();
            this.TpUpdateBook_btnShowbookUpdateHsitory = new SButton();
            this.TpUpdateBook_lvUpdateBooks = new System.Windows.Forms.ListView();
            this.TpUpdateBook_clum1 = new SColumnHeader();
            this.TpUpdateBook_clum2 = new SColumnHeader();
            this.TpUpdateBook_clum3 = new SColumnHeader();
            this.TpUpdateBook_clum4 = new SColumnHeader();
            this.TpUpdateBook_clum5 = new SColumnHeader();
            this.TpUpdateBook_clum6 = new SColumnHeader();
            this.TpUpdateBook_btnUpdateBooks = new SButton();
            this.contextMenuStripBook = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tpAllBook_tsmiShowTextBook = new SToolStripMenuItem();
            this.tpAllBook_tsmiShowPdfBook = new SToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tpAllBook_tsmiDownloadTextBook = new SToolStripMenuItem();
            this.tpAllBook_tsmiDownloadPdfBook = new SToolStripMenuItem();
            this.tpAllBook_tsmiDownloadBoth = new SToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tpAllBook_tsmiSaveTextBook = new SToolStripMenuItem();
            this.tpAllBook_tsmiSavePdfBook = new SToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tpAllBook_tsmiAddToFavorite = new SToolStripMenuItem();
            this.tpAllBook_tsmiRemoveFromFavorite = new SToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tpAllBook_tsmiDeleteBook = new SToolStripMenuItem();
            this.contextMenuStripShowMode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tpAllBook_tsmiBookName = new SToolStripMenuItem();
            this.tpAllBook_tsmiAuthorName = new SToolStripMenuItem();
            this.tpAllBook_tsmiBookSubject = new SToolStripMenuItem();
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
            this.btnCancelDownlod = new SButton();
            this.tpAllBook_btnDownloadBook = new SButton();
            this.contextMenuStrip_Copy.SuspendLayout();
            this.contextMenuStripBookDownload.SuspendLayout();
            this.tcBookList.SuspendLayout();
            this.tpAllBook.SuspendLayout();
            this.tpAllBook_grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpAllBook_BookPicBox)).BeginInit();
            this.tpAllBook_BookPicBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpAllBook_WaitPicBox)).BeginInit();
            this.tpAllBook_grp1.SuspendLayout();
            this.TpUpdateBook.SuspendLayout();
            this.TpUpdateBook_grp1.SuspendLayout();
            this.contextMenuStripBook.SuspendLayout();
            this.contextMenuStripShowMode.SuspendLayout();
            this.contextMenuStripLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_Copy
            // 
            resources.ApplyResources(this.contextMenuStrip_Copy, "contextMenuStrip_Copy");
            this.contextMenuStrip_Copy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_LinkLableMenu_Copy});
            this.contextMenuStrip_Copy.Name = "contextMenuStrip_LinkLableMenu";
            // 
            // contextMenuStrip_LinkLableMenu_Copy
            // 
            resources.ApplyResources(this.contextMenuStrip_LinkLableMenu_Copy, "contextMenuStrip_LinkLableMenu_Copy");
            this.contextMenuStrip_LinkLableMenu_Copy.Name = "contextMenuStrip_LinkLableMenu_Copy";
            this.contextMenuStrip_LinkLableMenu_Copy.TextCode = 137;
            this.contextMenuStrip_LinkLableMenu_Copy.Click += new System.EventHandler(this.SToolStripMenuItem_Copy_Click);
            // 
            // imageListFavorite
            // 
            this.imageListFavorite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFavorite.ImageStream")));
            this.imageListFavorite.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFavorite.Images.SetKeyName(0, "epiphany_bookmarks.png");
            this.imageListFavorite.Images.SetKeyName(1, "epiphany_bookmarks.png");
            // 
            // imageListDownload
            // 
            this.imageListDownload.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDownload.ImageStream")));
            this.imageListDownload.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDownload.Images.SetKeyName(0, "DownloadText.png");
            this.imageListDownload.Images.SetKeyName(1, "NomralText.png");
            this.imageListDownload.Images.SetKeyName(2, "DownloadPDF.png");
            this.imageListDownload.Images.SetKeyName(3, "NormalPDF.png");
            // 
            // contextMenuStripBookDownload
            // 
            resources.ApplyResources(this.contextMenuStripBookDownload, "contextMenuStripBookDownload");
            this.contextMenuStripBookDownload.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStripBookDownload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMSDownload_tsmi_SelecetBook,
            this.selectAllSToolStripMenuItem,
            this.deselectAllSToolStripMenuItem,
            this.toolStripSeparator5,
            this.contextMSDownload_tsmi_downloadSelectedBooks,
            this.contextMSDownload_tsmi_removeSelectedBooks,
            this.toolStripSeparator6,
            this.contextMSDownload_tsmi_cancel});
            this.contextMenuStripBookDownload.Name = "contextMenuStripBookDownload";
            // 
            // contextMSDownload_tsmi_SelecetBook
            // 
            this.contextMSDownload_tsmi_SelecetBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.contextMSDownload_tsmi_SelecetBook, "contextMSDownload_tsmi_SelecetBook");
            this.contextMSDownload_tsmi_SelecetBook.Name = "contextMSDownload_tsmi_SelecetBook";
            this.contextMSDownload_tsmi_SelecetBook.TextCode = 138;
            this.contextMSDownload_tsmi_SelecetBook.Click += new System.EventHandler(this.contextMenuStripBookDownload_SelecetBook_Click);
            // 
            // selectAllSToolStripMenuItem
            // 
            this.selectAllSToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.selectAllSToolStripMenuItem, "selectAllSToolStripMenuItem");
            this.selectAllSToolStripMenuItem.Name = "selectAllSToolStripMenuItem";
            this.selectAllSToolStripMenuItem.TextCode = 141;
            this.selectAllSToolStripMenuItem.Click += new System.EventHandler(this.selectAllSToolStripMenuItem_Click);
            // 
            // deselectAllSToolStripMenuItem
            // 
            this.deselectAllSToolStripMenuItem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.deselectAllSToolStripMenuItem, "deselectAllSToolStripMenuItem");
            this.deselectAllSToolStripMenuItem.Name = "deselectAllSToolStripMenuItem";
            this.deselectAllSToolStripMenuItem.TextCode = 142;
            this.deselectAllSToolStripMenuItem.Click += new System.EventHandler(this.deselectAllSToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // contextMSDownload_tsmi_downloadSelectedBooks
            // 
            this.contextMSDownload_tsmi_downloadSelectedBooks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.contextMSDownload_tsmi_downloadSelectedBooks, "contextMSDownload_tsmi_downloadSelectedBooks");
            this.contextMSDownload_tsmi_downloadSelectedBooks.Name = "contextMSDownload_tsmi_downloadSelectedBooks";
            this.contextMSDownload_tsmi_downloadSelectedBooks.TextCode = 139;
            this.contextMSDownload_tsmi_downloadSelectedBooks.Click += new System.EventHandler(this.contextMSDownload_tsmi_downloadSelectedBooks_Click);
            // 
            // contextMSDownload_tsmi_removeSelectedBooks
            // 
            this.contextMSDownload_tsmi_removeSelectedBooks.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.contextMSDownload_tsmi_removeSelectedBooks, "contextMSDownload_tsmi_removeSelectedBooks");
            this.contextMSDownload_tsmi_removeSelectedBooks.Name = "contextMSDownload_tsmi_removeSelectedBooks";
            this.contextMSDownload_tsmi_removeSelectedBooks.TextCode = 140;
            this.contextMSDownload_tsmi_removeSelectedBooks.Click += new System.EventHandler(this.contextMSDownload_tsmi_removeSelectedBooks_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // contextMSDownload_tsmi_cancel
            // 
            this.contextMSDownload_tsmi_cancel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.contextMSDownload_tsmi_cancel, "contextMSDownload_tsmi_cancel");
            this.contextMSDownload_tsmi_cancel.Name = "contextMSDownload_tsmi_cancel";
            this.contextMSDownload_tsmi_cancel.TextCode = 143;
            this.contextMSDownload_tsmi_cancel.Click += new System.EventHandler(this.contextMSDownload_tsmi_cancel_Click);
            // 
            // imageListTC
            // 
            this.imageListTC.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTC.ImageStream")));
            this.imageListTC.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTC.Images.SetKeyName(0, "notification_warning.png");
            // 
            // SearchTimer
            // 
            this.SearchTimer.Interval = 500;
            this.SearchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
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
            // prgsBarDownloadBook
            // 
            resources.ApplyResources(this.prgsBarDownloadBook, "prgsBarDownloadBook");
            this.prgsBarDownloadBook.Name = "prgsBarDownloadBook";
            this.prgsBarDownloadBook.Step = 1;
            // 
            // tcBookList
            // 
            this.tcBookList.Controls.Add(this.tpAllBook);
            this.tcBookList.Controls.Add(this.TpUpdateBook);
            resources.ApplyResources(this.tcBookList, "tcBookList");
            this.tcBookList.ImageList = this.imageListTC;
            this.tcBookList.Name = "tcBookList";
            this.tcBookList.SelectedIndex = 0;
            // 
            // tpAllBook
            // 
            this.tpAllBook.BackColor = System.Drawing.Color.White;
            this.tpAllBook.Controls.Add(this.tpAllBook_grp2);
            this.tpAllBook.Controls.Add(this.tpAllBook_grp1);
            resources.ApplyResources(this.tpAllBook, "tpAllBook");
            this.tpAllBook.Name = "tpAllBook";
            this.tpAllBook.TextCode = 101;
            // 
            // tpAllBook_grp2
            // 
            resources.ApplyResources(this.tpAllBook_grp2, "tpAllBook_grp2");
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_btnPdfVersion);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_btnTextVersion);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_btnRefreshBookPic);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblBookLinkTitle);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblDownloadPdfLink);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_btnBookControls);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblIsAvailable);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_BookPicBox);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl12);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_rtbAbstract);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblSubject);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl1);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl5);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblBookName);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblDownloadDate);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl2);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl11);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl3);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblAuthorName);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblTranslator);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblLanguage);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl8);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl4);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblUpdateDate);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lblPageCount);
            this.tpAllBook_grp2.Controls.Add(this.tpAllBook_lbl9);
            this.tpAllBook_grp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tpAllBook_grp2.Name = "tpAllBook_grp2";
            this.tpAllBook_grp2.TabStop = false;
            this.tpAllBook_grp2.TextCode = 114;
            // 
            // tpAllBook_btnPdfVersion
            // 
            resources.ApplyResources(this.tpAllBook_btnPdfVersion, "tpAllBook_btnPdfVersion");
            this.tpAllBook_btnPdfVersion.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnPdfVersion.Name = "tpAllBook_btnPdfVersion";
            this.tpAllBook_btnPdfVersion.TextCode = 1159;
            this.tpAllBook_btnPdfVersion.UseVisualStyleBackColor = true;
            this.tpAllBook_btnPdfVersion.Click += new System.EventHandler(this.btnPdfVersion_Click);
            // 
            // tpAllBook_btnTextVersion
            // 
            resources.ApplyResources(this.tpAllBook_btnTextVersion, "tpAllBook_btnTextVersion");
            this.tpAllBook_btnTextVersion.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnTextVersion.Name = "tpAllBook_btnTextVersion";
            this.tpAllBook_btnTextVersion.TextCode = 1160;
            this.tpAllBook_btnTextVersion.UseVisualStyleBackColor = true;
            this.tpAllBook_btnTextVersion.Click += new System.EventHandler(this.tpAllBook_btnTextVersion_Click);
            // 
            // tpAllBook_btnRefreshBookPic
            // 
            resources.ApplyResources(this.tpAllBook_btnRefreshBookPic, "tpAllBook_btnRefreshBookPic");
            this.tpAllBook_btnRefreshBookPic.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnRefreshBookPic.Name = "tpAllBook_btnRefreshBookPic";
            this.tpAllBook_btnRefreshBookPic.TextCode = 0;
            this.tpAllBook_btnRefreshBookPic.UseVisualStyleBackColor = true;
            this.tpAllBook_btnRefreshBookPic.Click += new System.EventHandler(this.tpAllBook_btnRefreshBookPic_Click);
            // 
            // tpAllBook_lblBookLinkTitle
            // 
            resources.ApplyResources(this.tpAllBook_lblBookLinkTitle, "tpAllBook_lblBookLinkTitle");
            this.tpAllBook_lblBookLinkTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lblBookLinkTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblBookLinkTitle.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lblBookLinkTitle.Name = "tpAllBook_lblBookLinkTitle";
            this.tpAllBook_lblBookLinkTitle.TextCode = 121;
            // 
            // tpAllBook_lblDownloadPdfLink
            // 
            resources.ApplyResources(this.tpAllBook_lblDownloadPdfLink, "tpAllBook_lblDownloadPdfLink");
            this.tpAllBook_lblDownloadPdfLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lblDownloadPdfLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblDownloadPdfLink.ContextMenuStrip = this.contextMenuStrip_Copy;
            this.tpAllBook_lblDownloadPdfLink.Name = "tpAllBook_lblDownloadPdfLink";
            this.tpAllBook_lblDownloadPdfLink.TextCode = 0;
            this.tpAllBook_lblDownloadPdfLink.Click += new System.EventHandler(this.tpAllBook_lblDownloadPdfLink_Click);
            // 
            // tpAllBook_btnBookControls
            // 
            resources.ApplyResources(this.tpAllBook_btnBookControls, "tpAllBook_btnBookControls");
            this.tpAllBook_btnBookControls.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnBookControls.Name = "tpAllBook_btnBookControls";
            this.tpAllBook_btnBookControls.TextCode = 1161;
            this.tpAllBook_btnBookControls.UseVisualStyleBackColor = true;
            this.tpAllBook_btnBookControls.Click += new System.EventHandler(this.tpAllBook_btnBookControls_Click);
            // 
            // tpAllBook_lblIsAvailable
            // 
            resources.ApplyResources(this.tpAllBook_lblIsAvailable, "tpAllBook_lblIsAvailable");
            this.tpAllBook_lblIsAvailable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lblIsAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblIsAvailable.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblIsAvailable.Name = "tpAllBook_lblIsAvailable";
            this.tpAllBook_lblIsAvailable.TextCode = 0;
            // 
            // tpAllBook_BookPicBox
            // 
            this.tpAllBook_BookPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_BookPicBox.Controls.Add(this.tpAllBook_WaitPicBox);
            resources.ApplyResources(this.tpAllBook_BookPicBox, "tpAllBook_BookPicBox");
            this.tpAllBook_BookPicBox.Name = "tpAllBook_BookPicBox";
            this.tpAllBook_BookPicBox.TabStop = false;
            this.tpAllBook_BookPicBox.Click += new System.EventHandler(this.tpAllBook_BookPicBox_Click);
            // 
            // tpAllBook_WaitPicBox
            // 
            this.tpAllBook_WaitPicBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tpAllBook_WaitPicBox, "tpAllBook_WaitPicBox");
            this.tpAllBook_WaitPicBox.Name = "tpAllBook_WaitPicBox";
            this.tpAllBook_WaitPicBox.TabStop = false;
            // 
            // tpAllBook_lbl12
            // 
            resources.ApplyResources(this.tpAllBook_lbl12, "tpAllBook_lbl12");
            this.tpAllBook_lbl12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lbl12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl12.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl12.Name = "tpAllBook_lbl12";
            this.tpAllBook_lbl12.TextCode = 130;
            // 
            // tpAllBook_rtbAbstract
            // 
            resources.ApplyResources(this.tpAllBook_rtbAbstract, "tpAllBook_rtbAbstract");
            this.tpAllBook_rtbAbstract.BackColor = System.Drawing.Color.White;
            this.tpAllBook_rtbAbstract.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tpAllBook_rtbAbstract.ForeColor = System.Drawing.Color.Teal;
            this.tpAllBook_rtbAbstract.Name = "tpAllBook_rtbAbstract";
            this.tpAllBook_rtbAbstract.ReadOnly = true;
            // 
            // tpAllBook_lblSubject
            // 
            resources.ApplyResources(this.tpAllBook_lblSubject, "tpAllBook_lblSubject");
            this.tpAllBook_lblSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lblSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblSubject.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblSubject.Name = "tpAllBook_lblSubject";
            this.tpAllBook_lblSubject.TextCode = 0;
            // 
            // tpAllBook_lbl1
            // 
            resources.ApplyResources(this.tpAllBook_lbl1, "tpAllBook_lbl1");
            this.tpAllBook_lbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lbl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl1.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl1.Name = "tpAllBook_lbl1";
            this.tpAllBook_lbl1.TextCode = 122;
            // 
            // tpAllBook_lbl5
            // 
            resources.ApplyResources(this.tpAllBook_lbl5, "tpAllBook_lbl5");
            this.tpAllBook_lbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lbl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl5.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl5.Name = "tpAllBook_lbl5";
            this.tpAllBook_lbl5.TextCode = 126;
            // 
            // tpAllBook_lblBookName
            // 
            resources.ApplyResources(this.tpAllBook_lblBookName, "tpAllBook_lblBookName");
            this.tpAllBook_lblBookName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lblBookName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblBookName.ContextMenuStrip = this.contextMenuStrip_Copy;
            this.tpAllBook_lblBookName.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblBookName.Name = "tpAllBook_lblBookName";
            this.tpAllBook_lblBookName.TextCode = 0;
            // 
            // tpAllBook_lblDownloadDate
            // 
            resources.ApplyResources(this.tpAllBook_lblDownloadDate, "tpAllBook_lblDownloadDate");
            this.tpAllBook_lblDownloadDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lblDownloadDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblDownloadDate.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblDownloadDate.Name = "tpAllBook_lblDownloadDate";
            this.tpAllBook_lblDownloadDate.TextCode = 0;
            // 
            // tpAllBook_lbl2
            // 
            resources.ApplyResources(this.tpAllBook_lbl2, "tpAllBook_lbl2");
            this.tpAllBook_lbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lbl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl2.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl2.Name = "tpAllBook_lbl2";
            this.tpAllBook_lbl2.TextCode = 123;
            // 
            // tpAllBook_lbl11
            // 
            resources.ApplyResources(this.tpAllBook_lbl11, "tpAllBook_lbl11");
            this.tpAllBook_lbl11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lbl11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl11.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl11.Name = "tpAllBook_lbl11";
            this.tpAllBook_lbl11.TextCode = 129;
            // 
            // tpAllBook_lbl3
            // 
            resources.ApplyResources(this.tpAllBook_lbl3, "tpAllBook_lbl3");
            this.tpAllBook_lbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lbl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl3.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl3.Name = "tpAllBook_lbl3";
            this.tpAllBook_lbl3.TextCode = 124;
            // 
            // tpAllBook_lblAuthorName
            // 
            resources.ApplyResources(this.tpAllBook_lblAuthorName, "tpAllBook_lblAuthorName");
            this.tpAllBook_lblAuthorName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lblAuthorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblAuthorName.ContextMenuStrip = this.contextMenuStrip_Copy;
            this.tpAllBook_lblAuthorName.Name = "tpAllBook_lblAuthorName";
            this.tpAllBook_lblAuthorName.TextCode = 0;
            this.tpAllBook_lblAuthorName.Click += new System.EventHandler(this.tpAllBook_lblAuthorName_Click);
            this.tpAllBook_lblAuthorName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tpAllBook_lblAuthorName_MouseDown);
            // 
            // tpAllBook_lblTranslator
            // 
            resources.ApplyResources(this.tpAllBook_lblTranslator, "tpAllBook_lblTranslator");
            this.tpAllBook_lblTranslator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lblTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblTranslator.ContextMenuStrip = this.contextMenuStrip_Copy;
            this.tpAllBook_lblTranslator.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblTranslator.Name = "tpAllBook_lblTranslator";
            this.tpAllBook_lblTranslator.TextCode = 0;
            // 
            // tpAllBook_lblLanguage
            // 
            resources.ApplyResources(this.tpAllBook_lblLanguage, "tpAllBook_lblLanguage");
            this.tpAllBook_lblLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lblLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblLanguage.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblLanguage.Name = "tpAllBook_lblLanguage";
            this.tpAllBook_lblLanguage.TextCode = 0;
            // 
            // tpAllBook_lbl8
            // 
            resources.ApplyResources(this.tpAllBook_lbl8, "tpAllBook_lbl8");
            this.tpAllBook_lbl8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lbl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl8.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl8.Name = "tpAllBook_lbl8";
            this.tpAllBook_lbl8.TextCode = 127;
            // 
            // tpAllBook_lbl4
            // 
            resources.ApplyResources(this.tpAllBook_lbl4, "tpAllBook_lbl4");
            this.tpAllBook_lbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lbl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl4.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl4.Name = "tpAllBook_lbl4";
            this.tpAllBook_lbl4.TextCode = 125;
            // 
            // tpAllBook_lblUpdateDate
            // 
            resources.ApplyResources(this.tpAllBook_lblUpdateDate, "tpAllBook_lblUpdateDate");
            this.tpAllBook_lblUpdateDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.tpAllBook_lblUpdateDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblUpdateDate.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblUpdateDate.Name = "tpAllBook_lblUpdateDate";
            this.tpAllBook_lblUpdateDate.TextCode = 0;
            // 
            // tpAllBook_lblPageCount
            // 
            resources.ApplyResources(this.tpAllBook_lblPageCount, "tpAllBook_lblPageCount");
            this.tpAllBook_lblPageCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lblPageCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lblPageCount.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_lblPageCount.Name = "tpAllBook_lblPageCount";
            this.tpAllBook_lblPageCount.TextCode = 0;
            // 
            // tpAllBook_lbl9
            // 
            resources.ApplyResources(this.tpAllBook_lbl9, "tpAllBook_lbl9");
            this.tpAllBook_lbl9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(239)))), ((int)(((byte)(235)))));
            this.tpAllBook_lbl9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpAllBook_lbl9.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_lbl9.Name = "tpAllBook_lbl9";
            this.tpAllBook_lbl9.TextCode = 128;
            // 
            // tpAllBook_grp1
            // 
            resources.ApplyResources(this.tpAllBook_grp1, "tpAllBook_grp1");
            this.tpAllBook_grp1.Controls.Add(this.tpAllBook_btnSelectedBookLanguage);
            this.tpAllBook_grp1.Controls.Add(this.sLabel3);
            this.tpAllBook_grp1.Controls.Add(this.tpAllBook_txtSearch);
            this.tpAllBook_grp1.Controls.Add(this.tpAllBook_btnListMode);
            this.tpAllBook_grp1.Controls.Add(this.sLabel2);
            this.tpAllBook_grp1.Controls.Add(this.sLabel1);
            this.tpAllBook_grp1.Controls.Add(this.tpAllBook_btnTreeViewMenu);
            this.tpAllBook_grp1.Controls.Add(this.tpAllBook_cmbShowListModel);
            this.tpAllBook_grp1.Controls.Add(this.tpAllBook_tvLists);
            this.tpAllBook_grp1.ForeColor = System.Drawing.Color.Maroon;
            this.tpAllBook_grp1.Name = "tpAllBook_grp1";
            this.tpAllBook_grp1.TabStop = false;
            this.tpAllBook_grp1.TextCode = 102;
            // 
            // tpAllBook_btnSelectedBookLanguage
            // 
            resources.ApplyResources(this.tpAllBook_btnSelectedBookLanguage, "tpAllBook_btnSelectedBookLanguage");
            this.tpAllBook_btnSelectedBookLanguage.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnSelectedBookLanguage.Name = "tpAllBook_btnSelectedBookLanguage";
            this.tpAllBook_btnSelectedBookLanguage.TextCode = 0;
            this.tpAllBook_btnSelectedBookLanguage.UseVisualStyleBackColor = true;
            this.tpAllBook_btnSelectedBookLanguage.Click += new System.EventHandler(this.tpAllBook_btnSelectedBookLanguage_Click);
            // 
            // sLabel3
            // 
            resources.ApplyResources(this.sLabel3, "sLabel3");
            this.sLabel3.BackColor = System.Drawing.Color.Transparent;
            this.sLabel3.ForeColor = System.Drawing.Color.Black;
            this.sLabel3.Name = "sLabel3";
            this.sLabel3.TextCode = 182;
            // 
            // tpAllBook_txtSearch
            // 
            resources.ApplyResources(this.tpAllBook_txtSearch, "tpAllBook_txtSearch");
            this.tpAllBook_txtSearch.Name = "tpAllBook_txtSearch";
            this.tpAllBook_txtSearch.TextChanged += new System.EventHandler(this.tpAllBook_txtSearch_TextChanged);
            this.tpAllBook_txtSearch.Enter += new System.EventHandler(this.tpAllBook_txtSearch_Enter);
            this.tpAllBook_txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tpAllBook_txtSearch_KeyPress);
            this.tpAllBook_txtSearch.Leave += new System.EventHandler(this.tpAllBook_txtSearch_Leave);
            // 
            // tpAllBook_btnListMode
            // 
            resources.ApplyResources(this.tpAllBook_btnListMode, "tpAllBook_btnListMode");
            this.tpAllBook_btnListMode.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnListMode.Name = "tpAllBook_btnListMode";
            this.tpAllBook_btnListMode.TextCode = 103;
            this.tpAllBook_btnListMode.UseVisualStyleBackColor = true;
            this.tpAllBook_btnListMode.Click += new System.EventHandler(this.tpAllBook_btnListMode_Click);
            // 
            // sLabel2
            // 
            resources.ApplyResources(this.sLabel2, "sLabel2");
            this.sLabel2.BackColor = System.Drawing.Color.Transparent;
            this.sLabel2.ForeColor = System.Drawing.Color.Black;
            this.sLabel2.Name = "sLabel2";
            this.sLabel2.TextCode = 181;
            // 
            // sLabel1
            // 
            resources.ApplyResources(this.sLabel1, "sLabel1");
            this.sLabel1.BackColor = System.Drawing.Color.Transparent;
            this.sLabel1.ForeColor = System.Drawing.Color.Black;
            this.sLabel1.Name = "sLabel1";
            this.sLabel1.TextCode = 183;
            // 
            // tpAllBook_btnTreeViewMenu
            // 
            resources.ApplyResources(this.tpAllBook_btnTreeViewMenu, "tpAllBook_btnTreeViewMenu");
            this.tpAllBook_btnTreeViewMenu.Name = "tpAllBook_btnTreeViewMenu";
            this.tpAllBook_btnTreeViewMenu.TextCode = 0;
            this.tpAllBook_btnTreeViewMenu.UseVisualStyleBackColor = true;
            this.tpAllBook_btnTreeViewMenu.Click += new System.EventHandler(this.tpAllBook_btnTreeViewMenu_Click);
            // 
            // tpAllBook_cmbShowListModel
            // 
            resources.ApplyResources(this.tpAllBook_cmbShowListModel, "tpAllBook_cmbShowListModel");
            this.tpAllBook_cmbShowListModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tpAllBook_cmbShowListModel.FormattingEnabled = true;
            this.tpAllBook_cmbShowListModel.Items.AddRange(new object[] {
            resources.GetString("tpAllBook_cmbShowListModel.Items"),
            resources.GetString("tpAllBook_cmbShowListModel.Items1"),
            resources.GetString("tpAllBook_cmbShowListModel.Items2"),
            resources.GetString("tpAllBook_cmbShowListModel.Items3"),
            resources.GetString("tpAllBook_cmbShowListModel.Items4")});
            this.tpAllBook_cmbShowListModel.Name = "tpAllBook_cmbShowListModel";
            this.tpAllBook_cmbShowListModel.SelectedIndexChanged += new System.EventHandler(this.tpAllBook_cmbShowListModel_SelectedIndexChanged);
            // 
            // tpAllBook_tvLists
            // 
            resources.ApplyResources(this.tpAllBook_tvLists, "tpAllBook_tvLists");
            this.tpAllBook_tvLists.BackColor = System.Drawing.Color.White;
            this.tpAllBook_tvLists.FullRowSelect = true;
            this.tpAllBook_tvLists.ImageList = this.imageListBook;
            this.tpAllBook_tvLists.Name = "tpAllBook_tvLists";
            this.tpAllBook_tvLists.ShowNodeToolTips = true;
            this.tpAllBook_tvLists.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tpAllBook_tvLists_AfterCheck);
            this.tpAllBook_tvLists.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tpAllBook_tvLists_AfterSelect);
            this.tpAllBook_tvLists.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tpAllBook_tvLists_NodeMouseClick);
            this.tpAllBook_tvLists.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tpAllBook_tvLists_NodeMouseDoubleClick);
            // 
            // TpUpdateBook
            // 
            this.TpUpdateBook.BackColor = System.Drawing.Color.White;
            this.TpUpdateBook.Controls.Add(this.TpUpdateBook_grp1);
            resources.ApplyResources(this.TpUpdateBook, "TpUpdateBook");
            this.TpUpdateBook.Name = "TpUpdateBook";
            this.TpUpdateBook.TextCode = 144;
            // 
            // TpUpdateBook_grp1
            // 
            resources.ApplyResources(this.TpUpdateBook_grp1, "TpUpdateBook_grp1");
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_lblNoBook);
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_prgsBookUpdate);
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_btnCheckNone);
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_btnCheckAll);
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_btnShowbookUpdateHsitory);
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_lvUpdateBooks);
            this.TpUpdateBook_grp1.Controls.Add(this.TpUpdateBook_btnUpdateBooks);
            this.TpUpdateBook_grp1.ForeColor = System.Drawing.Color.Maroon;
            this.TpUpdateBook_grp1.Name = "TpUpdateBook_grp1";
            this.TpUpdateBook_grp1.TabStop = false;
            this.TpUpdateBook_grp1.TextCode = 145;
            // 
            // TpUpdateBook_lblNoBook
            // 
            resources.ApplyResources(this.TpUpdateBook_lblNoBook, "TpUpdateBook_lblNoBook");
            this.TpUpdateBook_lblNoBook.BackColor = System.Drawing.Color.White;
            this.TpUpdateBook_lblNoBook.ForeColor = System.Drawing.Color.Maroon;
            this.TpUpdateBook_lblNoBook.Name = "TpUpdateBook_lblNoBook";
            this.TpUpdateBook_lblNoBook.TextCode = 146;
            // 
            // TpUpdateBook_prgsBookUpdate
            // 
            resources.ApplyResources(this.TpUpdateBook_prgsBookUpdate, "TpUpdateBook_prgsBookUpdate");
            this.TpUpdateBook_prgsBookUpdate.Name = "TpUpdateBook_prgsBookUpdate";
            // 
            // TpUpdateBook_btnCheckNone
            // 
            resources.ApplyResources(this.TpUpdateBook_btnCheckNone, "TpUpdateBook_btnCheckNone");
            this.TpUpdateBook_btnCheckNone.Name = "TpUpdateBook_btnCheckNone";
            this.TpUpdateBook_btnCheckNone.TextCode = 0;
            this.TpUpdateBook_btnCheckNone.UseVisualStyleBackColor = true;
            this.TpUpdateBook_btnCheckNone.Click += new System.EventHandler(this.TpUpdateBook_btnCheckNone_Click);
            // 
            // TpUpdateBook_btnCheckAll
            // 
            resources.ApplyResources(this.TpUpdateBook_btnCheckAll, "TpUpdateBook_btnCheckAll");
            this.TpUpdateBook_btnCheckAll.Name = "TpUpdateBook_btnCheckAll";
            this.TpUpdateBook_btnCheckAll.TextCode = 0;
            this.TpUpdateBook_btnCheckAll.UseVisualStyleBackColor = true;
            this.TpUpdateBook_btnCheckAll.Click += new System.EventHandler(this.TpUpdateBook_btnCheckAll_Click);
            // 
            // TpUpdateBook_btnShowbookUpdateHsitory
            // 
            resources.ApplyResources(this.TpUpdateBook_btnShowbookUpdateHsitory, "TpUpdateBook_btnShowbookUpdateHsitory");
            this.TpUpdateBook_btnShowbookUpdateHsitory.ForeColor = System.Drawing.Color.Black;
            this.TpUpdateBook_btnShowbookUpdateHsitory.Name = "TpUpdateBook_btnShowbookUpdateHsitory";
            this.TpUpdateBook_btnShowbookUpdateHsitory.Tag = "Download";
            this.TpUpdateBook_btnShowbookUpdateHsitory.TextCode = 148;
            this.TpUpdateBook_btnShowbookUpdateHsitory.UseVisualStyleBackColor = true;
            this.TpUpdateBook_btnShowbookUpdateHsitory.Click += new System.EventHandler(this.TpUpdateBook_btnShowbookUpdateHsitory_Click);
            // 
            // TpUpdateBook_lvUpdateBooks
            // 
            resources.ApplyResources(this.TpUpdateBook_lvUpdateBooks, "TpUpdateBook_lvUpdateBooks");
            this.TpUpdateBook_lvUpdateBooks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(227)))));
            this.TpUpdateBook_lvUpdateBooks.CheckBoxes = true;
            this.TpUpdateBook_lvUpdateBooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TpUpdateBook_clum1,
            this.TpUpdateBook_clum2,
            this.TpUpdateBook_clum3,
            this.TpUpdateBook_clum4,
            this.TpUpdateBook_clum5,
            this.TpUpdateBook_clum6});
            this.TpUpdateBook_lvUpdateBooks.FullRowSelect = true;
            this.TpUpdateBook_lvUpdateBooks.GridLines = true;
            this.TpUpdateBook_lvUpdateBooks.Name = "TpUpdateBook_lvUpdateBooks";
            this.TpUpdateBook_lvUpdateBooks.UseCompatibleStateImageBehavior = false;
            this.TpUpdateBook_lvUpdateBooks.View = System.Windows.Forms.View.Details;
            this.TpUpdateBook_lvUpdateBooks.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.TpUpdateBook_lvUpdateBooks_ItemCheck);
            // 
            // TpUpdateBook_clum1
            // 
            resources.ApplyResources(this.TpUpdateBook_clum1, "TpUpdateBook_clum1");
            this.TpUpdateBook_clum1.TextCode = 149;
            // 
            // TpUpdateBook_clum2
            // 
            resources.ApplyResources(this.TpUpdateBook_clum2, "TpUpdateBook_clum2");
            this.TpUpdateBook_clum2.TextCode = 150;
            // 
            // TpUpdateBook_clum3
            // 
            resources.ApplyResources(this.TpUpdateBook_clum3, "TpUpdateBook_clum3");
            this.TpUpdateBook_clum3.TextCode = 151;
            // 
            // TpUpdateBook_clum4
            // 
            resources.ApplyResources(this.TpUpdateBook_clum4, "TpUpdateBook_clum4");
            this.TpUpdateBook_clum4.TextCode = 152;
            // 
            // TpUpdateBook_clum5
            // 
            resources.ApplyResources(this.TpUpdateBook_clum5, "TpUpdateBook_clum5");
            this.TpUpdateBook_clum5.TextCode = 153;
            // 
            // TpUpdateBook_clum6
            // 
            resources.ApplyResources(this.TpUpdateBook_clum6, "TpUpdateBook_clum6");
            this.TpUpdateBook_clum6.TextCode = 154;
            // 
            // TpUpdateBook_btnUpdateBooks
            // 
            resources.ApplyResources(this.TpUpdateBook_btnUpdateBooks, "TpUpdateBook_btnUpdateBooks");
            this.TpUpdateBook_btnUpdateBooks.ForeColor = System.Drawing.Color.Black;
            this.TpUpdateBook_btnUpdateBooks.ImageList = this.imageListDownload;
            this.TpUpdateBook_btnUpdateBooks.Name = "TpUpdateBook_btnUpdateBooks";
            this.TpUpdateBook_btnUpdateBooks.Tag = "Download";
            this.TpUpdateBook_btnUpdateBooks.TextCode = 147;
            this.TpUpdateBook_btnUpdateBooks.UseVisualStyleBackColor = true;
            this.TpUpdateBook_btnUpdateBooks.Click += new System.EventHandler(this.TpUpdateBook_btnUpdateBooks_Click);
            // 
            // contextMenuStripBook
            // 
            resources.ApplyResources(this.contextMenuStripBook, "contextMenuStripBook");
            this.contextMenuStripBook.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStripBook.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpAllBook_tsmiShowTextBook,
            this.tpAllBook_tsmiShowPdfBook,
            this.toolStripSeparator1,
            this.tpAllBook_tsmiDownloadTextBook,
            this.tpAllBook_tsmiDownloadPdfBook,
            this.tpAllBook_tsmiDownloadBoth,
            this.toolStripSeparator2,
            this.tpAllBook_tsmiSaveTextBook,
            this.tpAllBook_tsmiSavePdfBook,
            this.toolStripSeparator3,
            this.tpAllBook_tsmiAddToFavorite,
            this.tpAllBook_tsmiRemoveFromFavorite,
            this.toolStripSeparator4,
            this.tpAllBook_tsmiDeleteBook});
            this.contextMenuStripBook.Name = "contextMenuStrip1";
            this.contextMenuStripBook.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBook_Opening);
            // 
            // tpAllBook_tsmiShowTextBook
            // 
            this.tpAllBook_tsmiShowTextBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiShowTextBook, "tpAllBook_tsmiShowTextBook");
            this.tpAllBook_tsmiShowTextBook.Name = "tpAllBook_tsmiShowTextBook";
            this.tpAllBook_tsmiShowTextBook.TextCode = 185;
            this.tpAllBook_tsmiShowTextBook.Click += new System.EventHandler(this.tpAllBook_tsmiShowTextBook_Click);
            // 
            // tpAllBook_tsmiShowPdfBook
            // 
            this.tpAllBook_tsmiShowPdfBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiShowPdfBook, "tpAllBook_tsmiShowPdfBook");
            this.tpAllBook_tsmiShowPdfBook.Name = "tpAllBook_tsmiShowPdfBook";
            this.tpAllBook_tsmiShowPdfBook.TextCode = 186;
            this.tpAllBook_tsmiShowPdfBook.Click += new System.EventHandler(this.tpAllBook_tsmiShowPdfBook_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tpAllBook_tsmiDownloadTextBook
            // 
            this.tpAllBook_tsmiDownloadTextBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiDownloadTextBook, "tpAllBook_tsmiDownloadTextBook");
            this.tpAllBook_tsmiDownloadTextBook.Name = "tpAllBook_tsmiDownloadTextBook";
            this.tpAllBook_tsmiDownloadTextBook.TextCode = 187;
            this.tpAllBook_tsmiDownloadTextBook.Click += new System.EventHandler(this.tpAllBook_tsmiDownloadTextBook_Click);
            // 
            // tpAllBook_tsmiDownloadPdfBook
            // 
            this.tpAllBook_tsmiDownloadPdfBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiDownloadPdfBook, "tpAllBook_tsmiDownloadPdfBook");
            this.tpAllBook_tsmiDownloadPdfBook.Name = "tpAllBook_tsmiDownloadPdfBook";
            this.tpAllBook_tsmiDownloadPdfBook.TextCode = 188;
            this.tpAllBook_tsmiDownloadPdfBook.Click += new System.EventHandler(this.tpAllBook_tsmiDownloadPdfBook_Click);
            // 
            // tpAllBook_tsmiDownloadBoth
            // 
            this.tpAllBook_tsmiDownloadBoth.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiDownloadBoth, "tpAllBook_tsmiDownloadBoth");
            this.tpAllBook_tsmiDownloadBoth.Name = "tpAllBook_tsmiDownloadBoth";
            this.tpAllBook_tsmiDownloadBoth.TextCode = 189;
            this.tpAllBook_tsmiDownloadBoth.Click += new System.EventHandler(this.tpAllBook_tsmiDownloadBoth_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tpAllBook_tsmiSaveTextBook
            // 
            this.tpAllBook_tsmiSaveTextBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiSaveTextBook, "tpAllBook_tsmiSaveTextBook");
            this.tpAllBook_tsmiSaveTextBook.Name = "tpAllBook_tsmiSaveTextBook";
            this.tpAllBook_tsmiSaveTextBook.TextCode = 190;
            this.tpAllBook_tsmiSaveTextBook.Click += new System.EventHandler(this.tpAllBook_tsmiSaveTextBook_Click);
            // 
            // tpAllBook_tsmiSavePdfBook
            // 
            this.tpAllBook_tsmiSavePdfBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiSavePdfBook, "tpAllBook_tsmiSavePdfBook");
            this.tpAllBook_tsmiSavePdfBook.Name = "tpAllBook_tsmiSavePdfBook";
            this.tpAllBook_tsmiSavePdfBook.TextCode = 191;
            this.tpAllBook_tsmiSavePdfBook.Click += new System.EventHandler(this.tpAllBook_tsmiSavePdfBook_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tpAllBook_tsmiAddToFavorite
            // 
            this.tpAllBook_tsmiAddToFavorite.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiAddToFavorite, "tpAllBook_tsmiAddToFavorite");
            this.tpAllBook_tsmiAddToFavorite.Name = "tpAllBook_tsmiAddToFavorite";
            this.tpAllBook_tsmiAddToFavorite.TextCode = 192;
            this.tpAllBook_tsmiAddToFavorite.Click += new System.EventHandler(this.tpAllBook_tsmiAddToFavorite_Click);
            // 
            // tpAllBook_tsmiRemoveFromFavorite
            // 
            this.tpAllBook_tsmiRemoveFromFavorite.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiRemoveFromFavorite, "tpAllBook_tsmiRemoveFromFavorite");
            this.tpAllBook_tsmiRemoveFromFavorite.Name = "tpAllBook_tsmiRemoveFromFavorite";
            this.tpAllBook_tsmiRemoveFromFavorite.TextCode = 193;
            this.tpAllBook_tsmiRemoveFromFavorite.Click += new System.EventHandler(this.tpAllBook_tsmiRemoveFromFavorite_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tpAllBook_tsmiDeleteBook
            // 
            this.tpAllBook_tsmiDeleteBook.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiDeleteBook, "tpAllBook_tsmiDeleteBook");
            this.tpAllBook_tsmiDeleteBook.Name = "tpAllBook_tsmiDeleteBook";
            this.tpAllBook_tsmiDeleteBook.TextCode = 194;
            this.tpAllBook_tsmiDeleteBook.Click += new System.EventHandler(this.tpAllBook_tsmiDeleteBook_Click);
            // 
            // contextMenuStripShowMode
            // 
            resources.ApplyResources(this.contextMenuStripShowMode, "contextMenuStripShowMode");
            this.contextMenuStripShowMode.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenuStripShowMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tpAllBook_tsmiBookName,
            this.tpAllBook_tsmiAuthorName,
            this.tpAllBook_tsmiBookSubject});
            this.contextMenuStripShowMode.Name = "contextMenuStripShowMode";
            // 
            // tpAllBook_tsmiBookName
            // 
            resources.ApplyResources(this.tpAllBook_tsmiBookName, "tpAllBook_tsmiBookName");
            this.tpAllBook_tsmiBookName.Name = "tpAllBook_tsmiBookName";
            this.tpAllBook_tsmiBookName.TextCode = 103;
            this.tpAllBook_tsmiBookName.Click += new System.EventHandler(this.tpAllBook_tsmiBookName_Click);
            // 
            // tpAllBook_tsmiAuthorName
            // 
            resources.ApplyResources(this.tpAllBook_tsmiAuthorName, "tpAllBook_tsmiAuthorName");
            this.tpAllBook_tsmiAuthorName.Name = "tpAllBook_tsmiAuthorName";
            this.tpAllBook_tsmiAuthorName.TextCode = 104;
            this.tpAllBook_tsmiAuthorName.Click += new System.EventHandler(this.tpAllBook_tsmiAuthorName_Click);
            // 
            // tpAllBook_tsmiBookSubject
            // 
            resources.ApplyResources(this.tpAllBook_tsmiBookSubject, "tpAllBook_tsmiBookSubject");
            this.tpAllBook_tsmiBookSubject.Name = "tpAllBook_tsmiBookSubject";
            this.tpAllBook_tsmiBookSubject.TextCode = 105;
            this.tpAllBook_tsmiBookSubject.Click += new System.EventHandler(this.tpAllBook_tsmiBookSubject_Click);
            // 
            // contextMenuStripLanguage
            // 
            this.contextMenuStripLanguage.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.contextMenuStripLanguage, "contextMenuStripLanguage");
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
            this.contextMenuStripLanguage.ShowCheckMargin = true;
            // 
            // tpAllBook_tsmiLngFarsi
            // 
            this.tpAllBook_tsmiLngFarsi.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngFarsi, "tpAllBook_tsmiLngFarsi");
            this.tpAllBook_tsmiLngFarsi.Name = "tpAllBook_tsmiLngFarsi";
            this.tpAllBook_tsmiLngFarsi.Tag = "fa";
            this.tpAllBook_tsmiLngFarsi.TextCode = 1150;
            this.tpAllBook_tsmiLngFarsi.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngArabic
            // 
            this.tpAllBook_tsmiLngArabic.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngArabic, "tpAllBook_tsmiLngArabic");
            this.tpAllBook_tsmiLngArabic.Name = "tpAllBook_tsmiLngArabic";
            this.tpAllBook_tsmiLngArabic.Tag = "ar";
            this.tpAllBook_tsmiLngArabic.TextCode = 1151;
            this.tpAllBook_tsmiLngArabic.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngEnglish
            // 
            this.tpAllBook_tsmiLngEnglish.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngEnglish, "tpAllBook_tsmiLngEnglish");
            this.tpAllBook_tsmiLngEnglish.Name = "tpAllBook_tsmiLngEnglish";
            this.tpAllBook_tsmiLngEnglish.Tag = "en";
            this.tpAllBook_tsmiLngEnglish.TextCode = 1152;
            this.tpAllBook_tsmiLngEnglish.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngUrdu
            // 
            this.tpAllBook_tsmiLngUrdu.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngUrdu, "tpAllBook_tsmiLngUrdu");
            this.tpAllBook_tsmiLngUrdu.Name = "tpAllBook_tsmiLngUrdu";
            this.tpAllBook_tsmiLngUrdu.Tag = "ur";
            this.tpAllBook_tsmiLngUrdu.TextCode = 1153;
            this.tpAllBook_tsmiLngUrdu.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngTajikian
            // 
            this.tpAllBook_tsmiLngTajikian.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngTajikian, "tpAllBook_tsmiLngTajikian");
            this.tpAllBook_tsmiLngTajikian.Name = "tpAllBook_tsmiLngTajikian";
            this.tpAllBook_tsmiLngTajikian.Tag = "ta";
            this.tpAllBook_tsmiLngTajikian.TextCode = 1154;
            this.tpAllBook_tsmiLngTajikian.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngPashtu
            // 
            this.tpAllBook_tsmiLngPashtu.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngPashtu, "tpAllBook_tsmiLngPashtu");
            this.tpAllBook_tsmiLngPashtu.Name = "tpAllBook_tsmiLngPashtu";
            this.tpAllBook_tsmiLngPashtu.Tag = "pa";
            this.tpAllBook_tsmiLngPashtu.TextCode = 1155;
            this.tpAllBook_tsmiLngPashtu.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // tpAllBook_tsmiLngMalay
            // 
            this.tpAllBook_tsmiLngMalay.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tpAllBook_tsmiLngMalay, "tpAllBook_tsmiLngMalay");
            this.tpAllBook_tsmiLngMalay.Name = "tpAllBook_tsmiLngMalay";
            this.tpAllBook_tsmiLngMalay.Tag = "my";
            this.tpAllBook_tsmiLngMalay.TextCode = 1156;
            this.tpAllBook_tsmiLngMalay.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tpAllBook_tsmiLngMultiLanguage
            // 
            resources.ApplyResources(this.tpAllBook_tsmiLngMultiLanguage, "tpAllBook_tsmiLngMultiLanguage");
            this.tpAllBook_tsmiLngMultiLanguage.Name = "tpAllBook_tsmiLngMultiLanguage";
            this.tpAllBook_tsmiLngMultiLanguage.Tag = "MultiLanguage";
            this.tpAllBook_tsmiLngMultiLanguage.TextCode = 1157;
            this.tpAllBook_tsmiLngMultiLanguage.Click += new System.EventHandler(this.tpAllBook_tsmiLngMultiLanguage_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tpAllBook_tsmiLngAllLanguage
            // 
            resources.ApplyResources(this.tpAllBook_tsmiLngAllLanguage, "tpAllBook_tsmiLngAllLanguage");
            this.tpAllBook_tsmiLngAllLanguage.Name = "tpAllBook_tsmiLngAllLanguage";
            this.tpAllBook_tsmiLngAllLanguage.Tag = "All";
            this.tpAllBook_tsmiLngAllLanguage.TextCode = 1158;
            this.tpAllBook_tsmiLngAllLanguage.Click += new System.EventHandler(this.Tsmi_FilterLanguage_Click);
            // 
            // btnCancelDownlod
            // 
            resources.ApplyResources(this.btnCancelDownlod, "btnCancelDownlod");
            this.btnCancelDownlod.ForeColor = System.Drawing.Color.Black;
            this.btnCancelDownlod.Name = "btnCancelDownlod";
            this.btnCancelDownlod.Tag = "Download";
            this.btnCancelDownlod.TextCode = 0;
            this.btnCancelDownlod.UseVisualStyleBackColor = true;
            this.btnCancelDownlod.Click += new System.EventHandler(this.btnCancelDownlod_Click);
            // 
            // tpAllBook_btnDownloadBook
            // 
            resources.ApplyResources(this.tpAllBook_btnDownloadBook, "tpAllBook_btnDownloadBook");
            this.tpAllBook_btnDownloadBook.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnDownloadBook.ImageList = this.imageListDownload;
            this.tpAllBook_btnDownloadBook.Name = "tpAllBook_btnDownloadBook";
            this.tpAllBook_btnDownloadBook.Tag = "Download";
            this.tpAllBook_btnDownloadBook.TextCode = 131;
            this.tpAllBook_btnDownloadBook.UseVisualStyleBackColor = true;
            this.tpAllBook_btnDownloadBook.Click += new System.EventHandler(this.tpAllBook_btnDownloadBook_Click);
            // 
            // FrmBookList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnCancelDownlod);
            this.Controls.Add(this.prgsBarDownloadBook);
            this.Controls.Add(this.tcBookList);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmBookList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TextCode = 100;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBookList_FormClosing);
            this.Load += new System.EventHandler(this.FrmBookList_Load);
            this.Shown += new System.EventHandler(this.FrmBookList_Shown);
            this.Enter += new System.EventHandler(this.FrmBookList_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBookList_KeyDown);
            this.Resize += new System.EventHandler(this.FrmBookList_Resize);
            this.contextMenuStrip_Copy.ResumeLayout(false);
            this.contextMenuStripBookDownload.ResumeLayout(false);
            this.tcBookList.ResumeLayout(false);
            this.tpAllBook.ResumeLayout(false);
            this.tpAllBook_grp2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpAllBook_BookPicBox)).EndInit();
            this.tpAllBook_BookPicBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpAllBook_WaitPicBox)).EndInit();
            this.tpAllBook_grp1.ResumeLayout(false);
            this.tpAllBook_grp1.PerformLayout();
            this.TpUpdateBook.ResumeLayout(false);
            this.TpUpdateBook_grp1.ResumeLayout(false);
            this.contextMenuStripBook.ResumeLayout(false);
            this.contextMenuStripShowMode.ResumeLayout(false);
            this.contextMenuStripLanguage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private STabPage tpAllBook;
        private SGroupBox tpAllBook_grp2;
        private SGroupBox tpAllBook_grp1;
        private SLabel tpAllBook_lbl11;
        private SLabel tpAllBook_lbl4;
        private SLabel tpAllBook_lbl9;
        private SLabel tpAllBook_lbl8;
        private SLabel tpAllBook_lbl3;
        private SLabel tpAllBook_lbl2;
        private SLabel tpAllBook_lbl1;
        private SLabel tpAllBook_lbl5;
        private SLabel tpAllBook_lbl12;
        private System.Windows.Forms.ComboBox tpAllBook_cmbShowListModel;
        private SLabel tpAllBook_lblIsAvailable;
        private SLabel tpAllBook_lblSubject;
        private SLabel tpAllBook_lblDownloadDate;
        private SLinkLabel tpAllBook_lblAuthorName;
        private SLabel tpAllBook_lblLanguage;
        private SLabel tpAllBook_lblPageCount;
        private SLabel tpAllBook_lblUpdateDate;
        private SLabel tpAllBook_lblTranslator;
        private SLabel tpAllBook_lblBookName;
        private System.Windows.Forms.ImageList imageListDownload;
        private System.Windows.Forms.ImageList imageListFavorite;
        private System.Windows.Forms.PictureBox tpAllBook_BookPicBox;
        private SGroupBox TpUpdateBook_grp1;
        private System.Windows.Forms.ProgressBar TpUpdateBook_prgsBookUpdate;
        private System.Windows.Forms.ListView TpUpdateBook_lvUpdateBooks;
        private SColumnHeader TpUpdateBook_clum1;
        private SColumnHeader TpUpdateBook_clum2;
        private SColumnHeader TpUpdateBook_clum3;
        private SColumnHeader TpUpdateBook_clum5;
        private SColumnHeader TpUpdateBook_clum6;
        private SColumnHeader TpUpdateBook_clum4;
        private SButton TpUpdateBook_btnUpdateBooks;
        public System.Windows.Forms.TabControl tcBookList;
        public STabPage TpUpdateBook;
        private SLabel TpUpdateBook_lblNoBook;
        private System.Windows.Forms.ImageList imageListTC;
        private SButton TpUpdateBook_btnShowbookUpdateHsitory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Copy;
        private SToolStripMenuItem contextMenuStrip_LinkLableMenu_Copy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBookDownload;
        private SToolStripMenuItem contextMSDownload_tsmi_SelecetBook;
        private SToolStripMenuItem contextMSDownload_tsmi_cancel;
        private SButton tpAllBook_btnTreeViewMenu;
        private SToolStripMenuItem contextMSDownload_tsmi_downloadSelectedBooks;
        private SToolStripMenuItem contextMSDownload_tsmi_removeSelectedBooks;
        private SButton TpUpdateBook_btnCheckNone;
        private SButton TpUpdateBook_btnCheckAll;
        private SLabel tpAllBook_lblBookLinkTitle;
        private SLinkLabel tpAllBook_lblDownloadPdfLink;
        private SButton tpAllBook_btnRefreshBookPic;
        private System.Windows.Forms.PictureBox tpAllBook_WaitPicBox;
        private System.Windows.Forms.Timer SearchTimer;
        private SToolStripMenuItem selectAllSToolStripMenuItem;
        private SToolStripMenuItem deselectAllSToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListBook;
        private SButton tpAllBook_btnTextVersion;
        private SButton tpAllBook_btnPdfVersion;
        private System.Windows.Forms.ProgressBar prgsBarDownloadBook;
        private SButton btnCancelDownlod;
        private SButton tpAllBook_btnBookControls;
        private SButton tpAllBook_btnDownloadBook;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBook;
        private SToolStripMenuItem tpAllBook_tsmiDownloadTextBook;
        private SToolStripMenuItem tpAllBook_tsmiShowTextBook;
        private SToolStripMenuItem tpAllBook_tsmiDownloadPdfBook;
        private SToolStripMenuItem tpAllBook_tsmiDownloadBoth;
        private SToolStripMenuItem tpAllBook_tsmiAddToFavorite;
        private SToolStripMenuItem tpAllBook_tsmiRemoveFromFavorite;
        private SToolStripMenuItem tpAllBook_tsmiShowPdfBook;
        private SToolStripMenuItem tpAllBook_tsmiSaveTextBook;
        private SToolStripMenuItem tpAllBook_tsmiSavePdfBook;
        private SToolStripMenuItem tpAllBook_tsmiDeleteBook;
        private SButton tpAllBook_btnListMode;
        private SLabel sLabel2;
        private SLabel sLabel1;
        private System.Windows.Forms.TextBox tpAllBook_txtSearch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripShowMode;
        private SToolStripMenuItem tpAllBook_tsmiBookName;
        private SToolStripMenuItem tpAllBook_tsmiAuthorName;
        private SToolStripMenuItem tpAllBook_tsmiBookSubject;
        private SLabel sLabel3;
        private SButton tpAllBook_btnSelectedBookLanguage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLanguage;
        private SToolStripMenuItem tpAllBook_tsmiLngFarsi;
        private SToolStripMenuItem tpAllBook_tsmiLngArabic;
        private SToolStripMenuItem tpAllBook_tsmiLngEnglish;
        private SToolStripMenuItem tpAllBook_tsmiLngUrdu;
        private SToolStripMenuItem tpAllBook_tsmiLngTajikian;
        private SToolStripMenuItem tpAllBook_tsmiLngPashtu;
        private SToolStripMenuItem tpAllBook_tsmiLngMalay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private SToolStripMenuItem tpAllBook_tsmiLngAllLanguage;
        private SToolStripMenuItem tpAllBook_tsmiLngMultiLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.RichTextBox tpAllBook_rtbAbstract;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.TreeView tpAllBook_tvLists;
    }
}
