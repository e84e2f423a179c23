/*
 * Loads a PDF into memory through PDFLibNet's PDFWrapper and shows it as a vertical stack of
 * picture boxes inside pnlContainer, one box per page. Page bitmaps are drawn on background
 * threads only for boxes near the visible area, and dropped again when they scroll far away. The
 * flow is: LoadPdfFile, then the wrapper's load-completed callback, which builds the bookmark
 * tree, creates the page boxes and nudges the first box so PicBox_LocationChange runs for every
 * page. Wheel, drag, scroll bar, page buttons, the page text box and bookmarks all scroll by
 * shifting picHeader.VirtualTop, through vScrollBar1_Scroll or ScrollToSpecificPage. Zoom is held
 * in trackBar1.Value in tenths, so 10 means 100%. CurrentPageNumber is 1-based, while box Tags and
 * RenderPage use 0-based indexes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PDFViewer
{
    public partial class PdfViewer : UserControl
    {
        /// <summary>
        /// Set to true by trackBar1_Scroll while it resizes and repositions the pages, so that
        /// PicBox_LocationChange neither changes CurrentPageNumber nor loads or unloads images
        /// during that reflow.
        /// </summary>
        private bool disableLocationChange = false;
        /// <summary>
        /// Pixel size of the page rendered at 150 DPI in InitialShowPage; 100% zoom means this
        /// size, and the wheel step, the fit buttons, the zoom slider and the scroll bar's
        /// LargeChange are all derived from it.
        /// </summary>
        private float realWidth;
        private float realHeight;
        /// <summary>
        /// Executable path read from the registry in the constructor; an empty or missing value
        /// disables btnOpenInAcrobat.
        /// </summary>
        private string adobePath;
        private double zoom = 1.0;
        /// <summary>
        /// Starts at 1, so the first InitialShowPage renders page index 0 for sizing.
        /// </summary>
        private int _currentPageNumber = 1;

        /// <summary>
        /// Called with the current 1-based page when a page is bookmarked and with -1 when the
        /// bookmark is removed; the host must assign SaveBookmak before either menu item is
        /// clicked, since it is invoked directly.
        /// </summary>
        public delegate void SaveBookmarkDelegate(int pageNumber);
        public SaveBookmarkDelegate SaveBookmak { get; set; }

        public PdfViewer()
        {
            InitializeComponent();

            // MouseWheel is not wired in the designer, so the panel's wheel handler is attached
            // here.
            pnlContainer.MouseWheel += pnlContainer_MouseWheel;

            // Child bookmark nodes use image 0 of this list, but only once the host has added at
            // least one image to it.
            BookMarkImageList = new ImageList { ImageSize = new Size(22, 22), ColorDepth = ColorDepth.Depth32Bit };

            _laguageIndex = null;

            // Reads the default value of the key; GetValue gives null when the key does not exist
            // and the passed empty string when the value is absent, and both cases disable the
            // button.
            adobePath = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\Software\Adobe\Acrobat\Exe", string.Empty, string.Empty);
            if (adobePath == null || adobePath == "")
                btnOpenInAcrobat.Enabled = false;
        }

        /// <summary>
        /// تعیین اینکه ایا فایلی که نمایش داده میشود جهت توضیح نرم افزار است و بر روی سیستم باز شده است
        /// </summary>
        public bool IsForShowHelpPDF
        {
            // Write-only; true hides the save, bookmark and note buttons together with their two
            // separators, false shows them again.
            set
            {
                btnSave.Visible =
                    btnBookmark.Visible =
                    btnNote.Visible =
                    grpSeperate3.Visible =
                    grpSeperate4.Visible = !value;
            }
        }

        public Font BookmarksFont
        {
            get
            {
                return tvBookmarks.Font;
            }
            set
            {
                tvBookmarks.Font = value;
            }
        }

        /// <summary>
        /// Releases the in-memory copy of the PDF made by LoadPdfFile; any exception from Dispose
        /// is swallowed, including the NullReferenceException raised when no file was ever loaded
        /// and ms is still null.
        /// </summary>
        public void Closing()
        {
            try
            {
                ms.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps numeric text codes to display strings; stays null until the host sets laguageIndex.
        /// </summary>
        private Dictionary<int, string> _laguageIndex;

        /// <summary>
        /// The dictionary must hold codes 900 to 902 and 904 to 913; a missing code makes
        /// GetTextByCode throw KeyNotFoundException, leaving the tooltips after it unchanged. Code
        /// 903 is not read here.
        /// </summary>
        public Dictionary<int, string> laguageIndex
        {
            set
            {
                _laguageIndex = value;

                toolTip1.SetToolTip(btnShowHideBookmark, GetTextByCode(900));
                toolTip1.SetToolTip(btnFirstPage, GetTextByCode(901));
                toolTip1.SetToolTip(btnPrePage, GetTextByCode(902));
                toolTip1.SetToolTip(btnNextPage, GetTextByCode(904));
                toolTip1.SetToolTip(btnLastPage, GetTextByCode(905));
                toolTip1.SetToolTip(btnZoomIn, GetTextByCode(906));
                toolTip1.SetToolTip(btnZoomOut, GetTextByCode(907));
                toolTip1.SetToolTip(btnFitToPage, GetTextByCode(908));
                toolTip1.SetToolTip(btnFitShowFullPage, GetTextByCode(909));
                toolTip1.SetToolTip(btnSave, GetTextByCode(910));
                toolTip1.SetToolTip(btnNote, GetTextByCode(911));
                toolTip1.SetToolTip(btnBookmark, GetTextByCode(912));
                toolTip1.SetToolTip(btnOpenInAcrobat, GetTextByCode(913));
            }
        }

        /// <summary>
        /// Plain dictionary lookup: throws when no dictionary has been set or the code is absent.
        /// </summary>
        public string GetTextByCode(int code)
        {
            return _laguageIndex[code];
        }

        public ImageList BookMarkImageList { get; set; }

        #region ولوم زدن زیر پونز زونیم

        /// <summary>
        /// Each wheel notch moves one tenth of a rendered page, and wheel-down (negative Delta)
        /// scrolls forward. Example: realHeight 1650 gives a step of 165; with Value 100 and the
        /// wheel turned up, 100 - 165 is below Minimum, so the first branch clamps to Minimum.
        /// </summary>
        private void pnlContainer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0)
            {
                var _t = (e.Delta < 0 ? 1 : -1) * Convert.ToInt32(realHeight / 10f);

                if (_t + vScrollBar1.Value <= vScrollBar1.Minimum)
                {
                    // Setting Value in code raises no Scroll event, so the handler is called by
                    // hand first with the old and new values; SmallIncrement makes it move the
                    // pages at once instead of waiting for timer1.
                    vScrollBar1_Scroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar1.Value, vScrollBar1.Minimum));
                    vScrollBar1.Value = vScrollBar1.Minimum;
                }
                else if (_t + vScrollBar1.Value >= vScrollBar1.Maximum)
                {
                    vScrollBar1_Scroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar1.Value, vScrollBar1.Maximum));
                    vScrollBar1.Value = vScrollBar1.Maximum;
                }
                else
                {
                    vScrollBar1_Scroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar1.Value, vScrollBar1.Value + _t));
                    vScrollBar1.Value = vScrollBar1.Value + _t;
                }
            }
        }
        #endregion

        #region نشان گذاری صفحه

        public bool IsBookmarked { get; set; }

        /// <summary>
        /// Opens the menu at the button's top-left screen point moved 1 pixel right and 35 down,
        /// just below the 36-pixel-high button.
        /// </summary>
        private void btnBookmark_Click(object sender, EventArgs e)
        {
            contextMenuStripBookmark.Show((int)btnBookmark.PointToScreen(new System.Drawing.Point(0, 0)).X + 1, (int)btnBookmark.PointToScreen(new System.Drawing.Point(0, 0)).Y + 35);
        }

        private void bookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveBookmak(CurrentPageNumber);
            IsBookmarked = true;
        }

        private void removeBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // -1 tells the host to remove the saved bookmark.
            SaveBookmak(-1);
            IsBookmarked = false;
        }

        /// <summary>
        /// Enables exactly one of the two items, depending on IsBookmarked; the host should set
        /// IsBookmarked when a book is opened so the menu matches the saved state.
        /// </summary>
        private void contextMenuStripBookmark_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bookmarkToolStripMenuItem.Enabled = true;
            removeBookmarkToolStripMenuItem.Enabled = true;

            if (IsBookmarked)
            {
                bookmarkToolStripMenuItem.Enabled = false;
            }
            else
            {
                removeBookmarkToolStripMenuItem.Enabled = false;
            }
        }

        #endregion

        #region ناحیه قابل حمل و نقل

        /// <summary>
        /// Set by LoadPdfFile and read by the save and open-externally buttons.
        /// </summary>
        public string PdfFileAddress { get; set; }

        /// <summary>
        /// Raised by btnNote_Click with a null sender and null arguments; it needs a subscriber
        /// before the note button is clicked.
        /// </summary>
        public event EventHandler BtnNote_Click;
        /// <summary>
        /// Used, after illegal file-name characters are stripped, as the default name in the save
        /// dialog; it must not be null when saving.
        /// </summary>
        public string BookName { get; set; }

        /// <summary>
        /// The setter also rewrites txtPage and moves focus to pnlContainer, but it neither clamps
        /// nor scrolls; callers follow it with ScrollToSpecificPage(CurrentPageNumber - 1).
        /// </summary>
        public int CurrentPageNumber
        {
            get
            {
                return _currentPageNumber;
            }
            set
            {
                _currentPageNumber = value;
                SetTextBoxPageNumber();
            }
        }

        /// <summary>
        /// Reads the whole file into a byte array, closes the file, and hands a MemoryStream copy
        /// to the wrapper; that stream must stay open for the document's lifetime and is released
        /// only by Closing. The wrapper reports completion through PDFLoadCompeted, which is
        /// subscribed before LoadPDF is called.
        /// </summary>
        public void LoadPdfFile(string fileAddress)
        {
            currentPageSizeMode = PdfSizeMode.LandScape;

            _pdfDoc = new PDFLibNet.PDFWrapper();
            _pdfDoc.PDFLoadCompeted += _pdfDoc_PDFLoadCompeted;
            this.PdfFileAddress = fileAddress;

            fs = new FileStream(fileAddress, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            ms = new MemoryStream();
            ms.Write(buffer, 0, buffer.Length);
            // Write leaves the position at the end, so the stream is rewound for the wrapper to
            // read from the first byte.
            ms.Seek(0, SeekOrigin.Begin);
            _pdfDoc.LoadPDF(ms);
        }
        private PDFLibNet.PDFWrapper _pdfDoc;
        /// <summary>
        /// Holds the page rendered in InitialShowPage that fixes realWidth and realHeight.
        /// </summary>
        private Image currentPageImage;
        /// <summary>
        /// Base size that SetZoom multiplies by zoom for picBoxPdfPage.
        /// </summary>
        private int _orginalPicBoxWidth;
        private int _orginalPicBoxHeight;
        private PdfSizeMode currentPageSizeMode;
        private FileStream fs;
        private MemoryStream ms;

        private List<PictureBox> lstPic;
        /// <summary>
        /// Box for page index 0 and head of the chain linked through NextPic; scrolling, zooming
        /// and centering act on this box only.
        /// </summary>
        private PicBox picHeader;
        /// <summary>
        /// Tail of the chain while InitialShowPage is still linking boxes.
        /// </summary>
        private PicBox lastPicBox;

        /// <summary>
        /// Scroll value and pointer Y captured in picb_MouseDown; the drag in picb_MouseMove
        /// measures against mouseDownTimePosition.
        /// </summary>
        private int mouseDownTime_ScrollValue;
        private int mouseDownTimePosition;

        /// <summary>
        /// Order matters: the tree first, then the page boxes, which must exist before picHeader is
        /// shown and nudged.
        /// </summary>
        private void _pdfDoc_PDFLoadCompeted()
        {
            LoadPdfBookMarks();
            this.InitialShowPage();

            this.picHeader.Visible = true;
            // Changing VirtualTop twice raises LocationChanged on every box, which runs the
            // lazy-load check for each, and leaves them where they were.
            this.picHeader.VirtualTop -= 1;
            this.picHeader.VirtualTop += 1;
        }

        /// <summary>
        /// With no outline the toggle button is disabled, given the show image, and the tree is
        /// hidden so the pages get the full width.
        /// </summary>
        private void LoadPdfBookMarks()
        {
            var bookOutLines = GetBookOutOutLine(_pdfDoc);
            if (bookOutLines.Length > 0)
            {
                this.tvBookmarks.Nodes.AddRange(bookOutLines);
                this.tvBookmarks.ExpandAll();
            }
            else
            {
                this.btnShowHideBookmark.Enabled = false;
                this.btnShowHideBookmark.Image = this.picBoxShowTreeView.Image;
                this.tvBookmarks.Visible = false;
            }
        }

        /// <summary>
        /// Each top-level outline item becomes a root node whose Tag is its Destination, read back
        /// as a LinkDest in tvBookmarks_AfterSelect; only descendants receive the image-list icon.
        /// </summary>
        private TreeNode[] GetBookOutOutLine(PDFLibNet.PDFWrapper _pdfDoc)
        {
            var outLines = _pdfDoc.Outline;

            var result = new List<TreeNode>();
            foreach (var itm in outLines)
            {
                var node = new TreeNode(CorrectString_Y(itm.Title));
                node.Tag = itm.Destination;
                if (itm.KidsCount > 0)
                    GetOutLineTreeNode(ref node, itm);
                result.Add(node);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Releases the wrapper; any later call that needs _pdfDoc, such as a page render or
        /// page-count check, will fail after this.
        /// </summary>
        public void Unload()
        {
            _pdfDoc.Dispose();
        }

        /// <summary>
        /// Depth-first recursion that copies each outline child under its parent node; the tree's
        /// ImageList is assigned the first time a child gets an icon.
        /// </summary>
        private void GetOutLineTreeNode(ref TreeNode node, PDFLibNet.OutlineItem outLine)
        {
            foreach (var itm in outLine.Childrens)
            {
                TreeNode child = new TreeNode(CorrectString_Y(itm.Title));
                child.Tag = itm.Destination;
                if (BookMarkImageList.Images.Count > 0)
                {
                    child.ImageIndex = 0;
                    child.SelectedImageIndex = 0;
                    child.StateImageIndex = 0;
                    tvBookmarks.ImageList = BookMarkImageList;
                }
                node.Nodes.Add(child);
                if (itm.KidsCount > 0)
                    GetOutLineTreeNode(ref child, itm);
            }
        }

        /// <summary>
        /// Lets through the digits 0 to 9 (KeyValue 48 to 57), numpad digits, Backspace, Home, End
        /// and Escape; Return jumps to the typed page and then, like every other key such as Delete
        /// or the arrows, falls through to SuppressKeyPress.
        /// </summary>
        private void txtPage_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue > 47) && (e.KeyValue < 58))
            {
                return;
            }
            if ((e.KeyCode >= System.Windows.Forms.Keys.NumPad0) && (e.KeyCode <= System.Windows.Forms.Keys.NumPad9))
            {
                return;
            }
            if ((e.KeyCode == System.Windows.Forms.Keys.Back) || (e.KeyCode == System.Windows.Forms.Keys.Home) || (e.KeyCode == System.Windows.Forms.Keys.End))
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Clamps the typed page: 0 becomes 1 and 999 in a 120-page file becomes 120;
                    // empty or non-numeric text makes int.Parse throw and the catch restores the
                    // current page number.
                    if (int.Parse(this.txtPage.Text) <= 0)
                        this.CurrentPageNumber = 1;
                    else if (int.Parse(this.txtPage.Text) > _pdfDoc.PageCount)
                        this.CurrentPageNumber = _pdfDoc.PageCount;
                    else
                        this.CurrentPageNumber = int.Parse(this.txtPage.Text);


                    // ScrollToSpecificPage takes a 0-based index.
                    this.ScrollToSpecificPage(this.CurrentPageNumber - 1);
                    this.SetTextBoxPageNumber();
                }
                catch
                {
                    SetTextBoxPageNumber();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            e.SuppressKeyPress = true;

        }

        /// <summary>
        /// The destination's Page is used as the 1-based page number and scrolled to at once.
        /// </summary>
        private void tvBookmarks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var itm = e.Node.Tag as PDFLibNet.LinkDest;
            this.CurrentPageNumber = itm.Page;
            this.ScrollToSpecificPage(this.CurrentPageNumber - 1);
        }

        /// <summary>
        /// Scales the original height by currentWidth / originalWidth; both branches give the same
        /// ratio. Example: 1000 x 1400 shown at width 500 gives x = 2 and a height of 700.
        /// </summary>
        private int GetApproprirateHeight(double orginalWidth, double orginalHeight, double currentWidth)
        {
            double _t;

            if (currentWidth > orginalWidth)
            {
                _t = currentWidth / orginalWidth;
                return (int)(orginalHeight * _t);
            }
            else
            {
                var x = orginalWidth / currentWidth;
                return (int)((double)orginalHeight / x);
            }
        }

        /// <summary>
        /// Mirror of GetApproprirateHeight for widths. Example: 1000 x 1400 shown at height 2800
        /// gives t = 2 and a width of 2000.
        /// </summary>
        private int GetApproprirateWidth(double orginalWidth, double orginalHeight, double currentHeight)
        {
            double _t;

            if (currentHeight > orginalHeight)
            {
                _t = currentHeight / orginalHeight;
                return (int)(orginalWidth * _t);
            }
            else
            {
                var x = orginalHeight / currentHeight;
                return (int)((double)orginalWidth / x);
            }
        }

        /// <summary>
        /// Sizes picBoxPdfPage from its stored base size times zoom and refreshes the zoom label.
        /// </summary>
        private void SetZoom()
        {
            picBoxPdfPage.Height = (int)(_orginalPicBoxHeight * zoom);
            picBoxPdfPage.Width = (int)(_orginalPicBoxWidth * zoom);

            SetZoomNumberInTextBox();
        }

        private void SetZoomNumberInTextBox()
        {
            // Writes the form "150%", while the slider paths write "150 % ".
            lblZoom.Text = ((int)(zoom * 100)).ToString() + "%";
        }

        /// <summary>
        /// Takes a 0-based index, sets the wrapper's 1-based CurrentPage and 150 DPI, and draws the
        /// page into a new bitmap of the page's pixel size that the caller then owns. Any exception
        /// yields null. It changes shared wrapper state, which is why SetPicToPicb holds a lock on
        /// _pdfDoc around it.
        /// </summary>
        private Image RenderPage(int page)
        {
            try
            {
                int pageCount = _pdfDoc.PageCount;

                _pdfDoc.CurrentPage = page + 1;
                _pdfDoc.CurrentX = 0;
                _pdfDoc.CurrentY = 0;
                _pdfDoc.RenderDPI = 150;

                using (PictureBox tmpPB = new PictureBox())
                {
                    _pdfDoc.RenderPage(tmpPB.Handle);

                    var tmpBMP = new Bitmap(_pdfDoc.PageWidth, _pdfDoc.PageHeight);
                    _pdfDoc.ClientBounds = new Rectangle(0, 0, _pdfDoc.PageWidth, _pdfDoc.PageHeight);
                    using (Graphics g = Graphics.FromImage(tmpBMP))
                    {
                        IntPtr hdc = (IntPtr)g.GetHdc();
                        try
                        {
                            _pdfDoc.DrawPageHDC(hdc);
                        }
                        finally
                        {
                            // The device context must be released before the Graphics object is
                            // used or disposed, so this runs in finally even when drawing throws.
                            g.ReleaseHdc();
                        }
                    }
                    return tmpBMP;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fits the page width to the panel, less 2 pixels for its border. Example: panel width 892
        /// and realWidth 1275 give 8900 / 1275 = 6.98, so the slider goes to 7 and the page is
        /// shown at 70%, because trackBar1_Scroll computes the size from the rounded Value.
        /// </summary>
        private void btnFitToPage_Click(object sender, EventArgs e)
        {
            float _t = 1;
            if (picHeader.VirtualWidth != pnlContainer.Width - 2)
            {
                // Fit to width in track bar tenths, held in 1..22, the designer's range, since
                // setting Value outside it throws.
                _t = ((pnlContainer.Width - 2) * 10) / realWidth;

                trackBar1.Value = Math.Max(trackBar1.Minimum, Math.Min(trackBar1.Maximum, Convert.ToInt32(_t)));
                _t = _t / 10;
                trackBar1_Scroll(null, null);
            }
        }

        /// <summary>
        /// Same as fit-to-width but for height. Example: panel height 653 and realHeight 1650 give
        /// 6510 / 1650 = 3.95, so the slider goes to 4, which is 40%.
        /// </summary>
        private void btnFitShowFullPage_Click(object sender, EventArgs e)
        {
            float _t = 1;
            if (picHeader.VirtualHeight != pnlContainer.Height - 2)
            {
                _t = ((pnlContainer.Height - 2) * 10) / realHeight;

                trackBar1.Value = Math.Max(trackBar1.Minimum, Math.Min(trackBar1.Maximum, Convert.ToInt32(_t)));
                _t = _t / 10;
                trackBar1_Scroll(null, null);
            }
        }

        /// <summary>
        /// One slider step is 10 percentage points; the handler is called by hand because setting
        /// Value in code does not raise Scroll. Nothing happens at the lower end.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (trackBar1.Value != trackBar1.Minimum)
            {
                trackBar1.Value -= 1;
                trackBar1_Scroll(null, null);
            }
        }

        /// <summary>
        /// As btnZoomOut_Click, one step up, with nothing done at the slider's maximum of 22
        /// (220%).
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (trackBar1.Value != trackBar1.Maximum)
            {
                trackBar1.Value += 1;
                trackBar1_Scroll(null, null);
            }
        }

        /// <summary>
        /// Public so the host can drive paging; stops at page 1.
        /// </summary>
        public void btnPrePage_Click(object sender, EventArgs e)
        {
            if (CurrentPageNumber > 1)
            {
                CurrentPageNumber -= 1;
                ScrollToSpecificPage(CurrentPageNumber - 1);
            }
        }

        /// <summary>
        /// Stops at the wrapper's page count.
        /// </summary>
        public void btnNextPage_Click(object sender, EventArgs e)
        {
            if (CurrentPageNumber < _pdfDoc.PageCount)
            {
                CurrentPageNumber += 1;
                ScrollToSpecificPage(CurrentPageNumber - 1);
            }
        }

        public void btnFirstPage_Click(object sender, EventArgs e)
        {
            CurrentPageNumber = 1;
            ScrollToSpecificPage(CurrentPageNumber - 1);
        }

        public void btnLastPage_Click(object sender, EventArgs e)
        {
            CurrentPageNumber = _pdfDoc.PageCount;
            ScrollToSpecificPage(CurrentPageNumber - 1);
        }

        /// <summary>
        /// Focusing pnlContainer takes focus off txtPage when it had it, which raises
        /// txtPage_Leave.
        /// </summary>
        private void SetTextBoxPageNumber()
        {
            txtPage.Text = CurrentPageNumber.ToString();
            pnlContainer.Focus();
        }

        private void PdfViewer_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button image shows the action the next click will take: the show image while the
        /// tree is hidden, the hide image while it is visible.
        /// </summary>
        private void btnShowHideBookmark_Click(object sender, EventArgs e)
        {
            if (tvBookmarks.Visible)
            {
                btnShowHideBookmark.Image = this.picBoxShowTreeView.Image;
            }
            else
            {
                btnShowHideBookmark.Image = this.picBoxHideTreeView.Image;
            }
            this.tvBookmarks.Visible = !this.tvBookmarks.Visible;
        }

        private void picBoxPdfPage_Click(object sender, EventArgs e)
        {
            pnlContainer.Focus();
        }

        /// <summary>
        /// Clearing the box on entry lets the user type a page number without deleting the old one;
        /// txtPage_Leave restores the current page if Return was never pressed.
        /// </summary>
        private void txtPage_Enter(object sender, EventArgs e)
        {
            this.txtPage.Text = "";
        }

        private void picBoxPdfPage_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void txtPage_Leave(object sender, EventArgs e)
        {
            SetTextBoxPageNumber();
        }

        /// <summary>
        /// Runs each outline title through a single Replace before it becomes a tree node caption.
        /// </summary>
        public string CorrectString_Y(string text)
        {
            text = text.Replace("ی", "ی");
            return text;
        }

        /// <summary>
        /// Copies the loaded file as-is, overwriting an existing target; nothing happens when the
        /// file is gone from PdfFileAddress or the dialog is cancelled.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (File.Exists(PdfFileAddress))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PDF Files|*.pdf";
                sfd.FileName = EliminateStringFromIllegalChar(BookName);
                if (sfd.ShowDialog() != DialogResult.Cancel)
                {
                    if (sfd.FileName != "")
                    {
                        File.Copy(PdfFileAddress, sfd.FileName, true);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the nine characters Windows forbids in file names. Example: "a/b:c?" becomes
        /// "abc".
        /// </summary>
        private static string EliminateStringFromIllegalChar(string str)
        {
            str = str.Replace("/", "");
            str = str.Replace("\\", "");
            str = str.Replace(":", "");
            str = str.Replace("?", "");
            str = str.Replace("\"", "");
            str = str.Replace(">", "");
            str = str.Replace("<", "");
            str = str.Replace("|", "");
            str = str.Replace("*", "");
            return str;
        }

        /// <summary>
        /// Appends a backslash only when missing, then the Books folder. Example: a startup path of
        /// D:\Viewer gives D:\Viewer\Books\.
        /// </summary>
        public static string GetBookFilesDirectoryAddress()
        {
            string path = Application.StartupPath;
            if (path.Substring(path.Length - 1) != "\\")
                path += "\\";
            path += "Books\\";
            return path;
        }

        private void btnNote_Click(object sender, EventArgs e)
        {
            BtnNote_Click(null, null);
        }

        /// <summary>
        /// Builds one box per page, all sized from a single rendered page, the one numbered
        /// CurrentPageNumber. The boxes start hidden, and PicBox_LocationChange loads them.
        /// </summary>
        public void InitialShowPage()
        {
            // Shown beside txtPage as " / N".
            lblPageCount.Text = " / " + _pdfDoc.PageCount;

            // Running top edge for the next box: 10 pixels above the first page and between pages.
            int _t = 10;
            lstPic = new List<PictureBox>();

            // Only this one page is rendered here; every box gets its size, and StretchImage fits
            // pages of other dimensions into it.
            currentPageImage = RenderPage(CurrentPageNumber - 1);
            realWidth = currentPageImage.Width;
            realHeight = currentPageImage.Height;

            float tmpZoom = 1;
            // A page wider than the panel is fitted to its width in slider tenths, as in
            // btnFitToPage_Click; otherwise zoom stays 1 and the slider keeps its designer value
            // of 10. Example: 1275 pixels in an 892 panel gives 6.98, slider 7, tmpZoom 0.698,
            // boxes 890 wide, label "70 % ".
            if (realWidth > pnlContainer.Width - 2)
            {
                tmpZoom = ((pnlContainer.Width - 2) * 10) / realWidth;

                trackBar1.Value = Convert.ToInt32(tmpZoom);
                tmpZoom = tmpZoom / 10;
            }


            int _width, _height;

            _width = Convert.ToInt32((realWidth) * tmpZoom);
            _height = Convert.ToInt32(realHeight * tmpZoom);
            lblZoom.Text = Convert.ToInt32(tmpZoom * 100) + " % ";

            for (int i = 0; i < _pdfDoc.PageCount; i++)
            {
                PicBox picb = new PicBox();
                picb.VirtualWidth = _width;
                picb.VirtualHeight = _height;
                picb.VirtualTop = _t;
                picb.Location = new Point((pnlContainer.Width - picb.Width) / 2, _t);
                picb.BackColor = Color.White;
                picb.SizeMode = PictureBoxSizeMode.StretchImage;
                // Tag holds the 0-based page index read by ScrollToSpecificPage and
                // PicBox_LocationChange.
                picb.Tag = i;
                // Hidden until PicBox_LocationChange requests its image.
                picb.Visible = false;
                picb.Paint += Paint1;
                picb.MouseEnter += pnlContainer_MouseEnter;
                picb.MouseMove += picb_MouseMove;
                picb.Cursor = Cursors.Hand;
                picb.LocationChanged += PicBox_LocationChange;
                picb.MouseDown += picb_MouseDown;
                picb.MouseUp += picb_MouseUp;
                pnlContainer.Controls.Add(picb);


                // Example: boxes 1152 high get tops 10, 1172, 2334 and so on.
                _t = _t + picb.Height + 10;


                if (i == 0)
                {
                    picHeader = picb;
                    lastPicBox = picb;
                }
                else
                {
                    lastPicBox.NextPic = picb;
                    lastPicBox = picb;
                }
            }

            // The scroll range covers the whole stack plus half a page; one page height is the
            // LargeChange.
            vScrollBar1.Maximum = _t + (int)realHeight / 2;
            vScrollBar1.LargeChange = (int)realHeight;
        }

        /// <summary>
        /// Records the scroll value and pointer Y at the start of a drag and suspends layout on the
        /// box and the panel until the button is released.
        /// </summary>
        void picb_MouseDown(object sender, MouseEventArgs e)
        {
            ((Control)sender).SuspendLayout();
            mouseDownTime_ScrollValue = vScrollBar1.Value;
            mouseDownTimePosition = e.Location.Y;
            pnlContainer.SuspendLayout();
        }

        void picb_MouseUp(object sender, MouseEventArgs e)
        {
            ((Control)sender).ResumeLayout();
            pnlContainer.ResumeLayout();
        }

        /// <summary>
        /// Dragging up gives a positive nv and scrolls forward by that many pixels, clamped to the
        /// scroll bar's range as in the wheel handler; DoEvents lets the moved pages repaint during
        /// the drag.
        /// </summary>
        private void picb_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (mouseDownTimePosition - e.Location.Y != 0)
                {
                    int nv = mouseDownTimePosition - e.Location.Y;
                    if (nv + vScrollBar1.Value <= vScrollBar1.Minimum)
                    {
                        vScrollBar1_Scroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar1.Value, vScrollBar1.Minimum));
                        vScrollBar1.Value = vScrollBar1.Minimum;
                    }
                    else if (nv + vScrollBar1.Value >= vScrollBar1.Maximum)
                    {
                        vScrollBar1_Scroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar1.Value, vScrollBar1.Maximum));
                        vScrollBar1.Value = vScrollBar1.Maximum;
                    }
                    else
                    {
                        vScrollBar1_Scroll(null, new ScrollEventArgs(ScrollEventType.SmallIncrement, vScrollBar1.Value, vScrollBar1.Value + nv));
                        vScrollBar1.Value = vScrollBar1.Value + nv;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Takes a 0-based index that must match a created box; otherwise targetPicBox stays null
        /// and the next line throws. Shifting the header by minus the target's VirtualTop puts the
        /// target at the top. Example: boxes 1152 high and index 3 set Value to 3 x 1162 = 3486.
        /// </summary>
        public void ScrollToSpecificPage(int pageNumber)
        {
            PicBox targetPicBox = null;
            foreach (Control c in pnlContainer.Controls)
            {
                if (c is PicBox && (c as PicBox).Tag.ToString() == pageNumber.ToString())
                {
                    targetPicBox = c as PicBox;
                    break;
                }
            }
            var change = Convert.ToInt32((0 - targetPicBox.VirtualTop));
            vScrollBar1.Value = Convert.ToInt32(pageNumber * (picHeader.VirtualHeight + 10));
            picHeader.VirtualTop += change;
            // Keeping _lastValue in step makes a pending timer1_Tick move nothing more.
            _lastValue = vScrollBar1.Value;
        }

        private void Paint1(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs for each box whenever it moves. It makes a page current when its top lies in the
        /// upper three quarters of the panel, or when it straddles the top edge with more than a
        /// quarter of the panel height still visible. It then loads boxes whose top is between
        /// minus two box heights and two panel heights and drops the image of the others. Example:
        /// panel 653 and box 1152 load when VirtualTop lies between -2304 and 1306.
        /// </summary>
        private void PicBox_LocationChange(object sender, EventArgs e)
        {
            if (!disableLocationChange)
            {
                PicBox _p = sender as PicBox;
                if ((_p.VirtualTop < (pnlContainer.Height / 4) * 3 && _p.VirtualTop > 0) || _p.VirtualTop == 0)
                {
                    CurrentPageNumber = (int)_p.Tag + 1;
                }
                else if (_p.VirtualTop + _p.VirtualHeight > pnlContainer.Height / 4 && _p.VirtualTop < 0)
                {
                    CurrentPageNumber = (int)_p.Tag + 1;
                }
                if (_p.VirtualTop > _p.Height * -2 && _p.VirtualTop < (pnlContainer.Height * 2))
                {
                    // RequestedForLoad makes each box start at most one render until its image is
                    // dropped again.
                    if (!_p.RequestedForLoad)
                    {
                        _p.RequestedForLoad = true;
                        var tmT = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SetPicToPicb));
                        // A background thread does not keep the process alive when the application
                        // exits.
                        tmT.IsBackground = true;
                        tmT.Start(new RequestPic((int)_p.Tag, _p));
                        _p.Visible = true;
                    }
                }
                else
                {
                    if (_p.Image != null)
                    {
                        _p.RequestedForLoad = false;
                        _p.Image.Dispose();
                        _p.Image = null;
                        _p.Visible = false;
                    }
                }

            }
        }

        /// <summary>
        /// Carries the page index and target box to the worker thread and the rendered image back
        /// to the UI thread.
        /// </summary>
        class RequestPic
        {
            public int pageNumber;
            public PictureBox picb;
            public Image loadedImage;

            public RequestPic(int pageNum, PictureBox pic)
            {
                this.pageNumber = pageNum;
                this.picb = pic;
            }

            /// <summary>
            /// Must run on the UI thread, as it sets a control property; it is reached only through
            /// the Invoke in SetPicToPicb.
            /// </summary>
            public void SetPic()
            {
                picb.Image = loadedImage;
            }
        }

        /// <summary>
        /// Runs twice per request: first on the worker, where InvokeRequired is true, to render
        /// under a lock on _pdfDoc, then on the UI thread through Invoke to assign the image.
        /// Invoke waits for the UI thread, so the lock is held until the image is set, and renders
        /// never overlap.
        /// </summary>
        void SetPicToPicb(object requestData)
        {
            if (this.InvokeRequired)
            {
                lock (this._pdfDoc)
                {
                    var rp = requestData as RequestPic;
                    rp.loadedImage = RenderPage(rp.pageNumber);
                    try
                    {
                        this.Invoke(new System.Threading.ParameterizedThreadStart(SetPicToPicb), new object[] { rp });
                    }
                    catch (Exception) when (this.IsDisposed || this.Disposing)
                    {
                        // The viewer was closed while the page was drawn: the page is dropped.
                    }
                }
            }
            else
                (requestData as RequestPic).SetPic();
        }

        /// <summary>
        /// Pixels from the last Scroll event, and the scroll value whose shift has already been
        /// applied to picHeader.
        /// </summary>
        int _defScroll;
        int _lastValue;
        /// <summary>
        /// Small steps (the arrows, and the wheel and drag calls) move the pages at once by
        /// NewValue - OldValue. Other kinds, such as dragging the thumb, only show the page number
        /// and restart timer1, so the move happens in timer1_Tick 500 ms after the last event.
        /// Example: Value 3486 and boxes 1152 high show 3486 / 1162 + 1 = 4.
        /// </summary>
        void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            _defScroll = e.NewValue - e.OldValue;
            if (e.Type == ScrollEventType.SmallDecrement || e.Type == ScrollEventType.SmallIncrement)
            {
                picHeader.VirtualTop = picHeader.VirtualTop - _defScroll;
                _lastValue = e.NewValue;
            }
            else
            {
                lblPageNumber.Visible = true;
                lblPageNumber.Text = Math.Round(((float)vScrollBar1.Value / (float)(picHeader.Height + 10) + 1)).ToString();
                // Turning the timer off and on again restarts its 500 ms interval.
                timer1.Enabled = false;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Returns a bordered, stretching PictureBox of the given size.
        /// </summary>
        PictureBox GetNewPicBox(int w, int h)
        {
            return new PictureBox()
            {
                SizeMode = PictureBoxSizeMode.StretchImage,
                BorderStyle = BorderStyle.FixedSingle,
                Width = w,
                Height = h
            };
        }

        private void pnlContainer_SizeChanged(object sender, EventArgs e)
        {
            SetPageToCenter();
        }

        /// <summary>
        /// Centers horizontally by setting the first box's VirtualLeft; does nothing before
        /// InitialShowPage has built the boxes.
        /// </summary>
        private void SetPageToCenter()
        {
            if (picHeader != null)
            {
                picHeader.VirtualLeft = (pnlContainer.Width - picHeader.Width) / 2;
            }
        }

        /// <summary>
        /// Slider value v means v x 10 percent, since dividing by 10 / v multiplies by v / 10.
        /// Example: v = 15 and realWidth 1240 give a width of 1860. The scroll range is recomputed
        /// for the new height and the current page is scrolled back to the top, with location
        /// handling off so no page changes or loads happen during the reflow.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            float tmpVal = 10 / (float)trackBar1.Value;
            lblZoom.Text = trackBar1.Value * 10 + " % ";
            if (picHeader != null)
            {
                disableLocationChange = true;
                picHeader.VirtualWidth = Convert.ToInt16(realWidth / tmpVal);
                picHeader.VirtualHeight = Convert.ToInt16(realHeight / tmpVal);

                vScrollBar1.Maximum = Convert.ToInt32(_pdfDoc.PageCount * (picHeader.VirtualHeight + 10));
                ScrollToSpecificPage(CurrentPageNumber - 1);
                disableLocationChange = false;

                SetPageToCenter();
            }
        }

        /// <summary>
        /// One-shot: applies the scroll accumulated since the last applied value, then hides the
        /// page label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            picHeader.VirtualTop -= vScrollBar1.Value - _lastValue;
            _lastValue = vScrollBar1.Value;
            timer1.Enabled = false;

            lblPageNumber.Visible = false;
        }

        /// <summary>
        /// Focusing the panel on hover lets it receive mouse wheel messages.
        /// </summary>
        private void pnlContainer_MouseEnter(object sender, EventArgs e)
        {
            pnlContainer.Focus();
        }

        private void vScrollBar1_MouseEnter(object sender, EventArgs e)
        {
            pnlContainer.Focus();
        }
        #endregion

        /// <summary>
        /// Starts the program read from the registry with the file path in quotes, so paths with
        /// spaces stay one argument; any start failure is ignored.
        /// </summary>
        private void btnOpenInAcrobat_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(adobePath, "\"" + PdfFileAddress + "\"");
            }
            catch { }
        }
    }
}
