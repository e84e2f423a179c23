/*
 * Lists the locally stored book catalogue in a tree, shows the details of the book picked in it,
 * and downloads, opens, saves, deletes or favourites that book. The tree is grouped by book name,
 * author or subject and filtered by the availability combo box and the stored language filter.
 * Choosing a book node sets CurrentBook, whose setter either clears the detail panel or calls
 * ShowCurrentBookInformation. Downloads go through a Download object whose progress, success and
 * failure callbacks marshal back to the UI thread with Invoke, then write availability to the
 * store, update the node icon and optionally open a reader. Searching never reads the visible
 * tree: it reads treeListOrginalNode, a copy of the last loaded top-level nodes built on a
 * background thread, and SearchTimer delays each search until typing pauses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Net.Cache;
using System.Drawing;
using Newtonsoft.Json;

namespace Alvobex
{
    public partial class FrmBookList : BaseForm,IResetComboBoxItems
    {
        /// <summary>
        /// Static handle to the open list form, set in the constructor and cleared in FormClosing;
        /// with IsOpen it lets other code reach the one open instance.
        /// </summary>
        public static FrmBookList OpenedBookListForm { get; set; }
        /// <summary>
        /// Copy of the top-level nodes from the last list build, written by MakeOrginalList on a
        /// background thread. Both searches read from it, so each search starts from the full list
        /// and not from the results of the previous one.
        /// </summary>
        STreeNode[] treeListOrginalNode = null;
        string formTitle;
        /// <summary>
        /// FormClosing aborts this thread when it is not null.
        /// </summary>
        Thread thrUpdateObsoleteBooks;
        /// <summary>
        /// Cover-download thread started by ReloadBookImage; ShowCurrentBookInformation aborts it
        /// before showing another book, so an earlier cover request stops first.
        /// </summary>
        Thread _loadBookPicThr;
        /// <summary>
        /// Download for the current book, replaced with a new object on every download start. The
        /// cancel button calls Cancel on it and FormClosing sets its CANCEL_FLAG.
        /// </summary>
        Download downloadBook;
        /// <summary>
        /// Read after a successful download to decide whether the reader opens. The version buttons
        /// set them to true; the download menu items and "download both" set them to false.
        /// </summary>
        bool _showTextBookAfterDownload, _showPdfBookAfterDownload;
        Book _currentBook = null;
        STreeNode _currentNode = null;
        /// <summary>
        /// Clones collected by a search. It is replaced with a new list before each search and then
        /// becomes the tree's node set.
        /// </summary>
        List<STreeNode> resultNode = new List<STreeNode>();
        /// <summary>
        /// Keys written by SearchKey and read by GetSearchResult; any key contained in a node's
        /// text is a match.
        /// </summary>
        string[] searchKeys = null;
        List<Book> obsoleteBookForUpdate = new List<Book>();
        /// <summary>
        /// Parallel to the rows of the update list view. SetPreDownloadListItem indexes both with
        /// the same index, so the two must stay in step.
        /// </summary>
        List<ListViewItem> obsoleteBookForUpdateListItems = new List<ListViewItem>();
        /// <summary>
        /// Download used for updating outdated books; FinishUpdateSetStyle and FormClosing set its
        /// CANCEL_FLAG.
        /// </summary>
        Download downloadObsoluteBook = new Download();
        /// <summary>
        /// Reset to false at the start of every call of GetSearchResult_BookCode, recursive calls
        /// included. After a nested call returns, it therefore holds that call's outcome. While it
        /// is true, later sibling nodes are still compared by ID, but their children are not
        /// searched.
        /// </summary>
        bool haveCondition_BookCode = false;
        /// <summary>
        /// Takes the stored filter once at construction. CheckedLastSelectedBookLanguage declares a
        /// local with the same name, so that method reads the store directly and leaves this field
        /// as it is.
        /// </summary>
        string lastSelectedLanguage = Registery.BookLanguageFilter;
        /// <summary>
        /// Chooses which list builder RefreshBookList calls. The mode menu handlers set it after
        /// building, and CheckedLastSelectedBookLanguage resets it to ByBookName.
        /// </summary>
        public ShowBookListMode CurrentShowBookListMode { get; set; }
        /// <summary>
        /// True from the start of a single-book download until the success or failure handler runs.
        /// While it is true, the version buttons, the book-controls button and the list-mode button
        /// ignore clicks.
        /// </summary>
        private bool Downloading { get; set; }
        /// <summary>
        /// While true, tpAllBook_cmbShowListModel_SelectedIndexChanged returns at once. It is true
        /// from construction until Shown, and for the length of an author or subject list build.
        /// </summary>
        private bool FormLoadingDataOrChangingInteface { get; set; }
        /// <summary>
        /// Set true at the end of the constructor and false in FormClosing.
        /// </summary>
        public static bool IsOpen { get; set; }

        public FrmBookList()
        {
            // Set before InitializeComponent and before SelectedIndex is assigned below, so those
            // combo box changes do not trigger a list rebuild before the form is loaded.
            FormLoadingDataOrChangingInteface = true;
            InitializeComponent();
            OpenedBookListForm = this;
            // Tells the main form to show its book-list button; FormClosing reverses this with
            // false.
            Program.MainForm.ShowBookListButton(true);
            WindowState = FormWindowState.Maximized;
            // Starts with no book: the version buttons are hidden and every detail label is empty.
            SetCurrentBook_Null();
            SetControlsTextAndFont();
            ResetComboBoxItems();
            // Captured after SetControlsTextAndFont has applied the translated title, so Resize
            // can restore that text once the window is no longer maximized.
            formTitle = Text;
            tpAllBook_cmbShowListModel.SelectedIndex = 0;
            IsOpen = true;
        }

        /// <summary>
        /// The context menus are components rather than children of the form, so the base walk over
        /// the form does not reach them, and each menu is passed in separately.
        /// </summary>
        public void SetControlsTextAndFont()
        {
            base.SetControlsTextAndFont(this);
            base.SetControlsTextAndFont(this.contextMenuStrip_Copy);
            base.SetControlsTextAndFont(this.contextMenuStripBookDownload);
            base.SetControlsTextAndFont(this.contextMenuStripBook);
            base.SetControlsTextAndFont(this.contextMenuStripShowMode);
            base.SetControlsTextAndFont(this.contextMenuStripLanguage);
        }

        /// <summary>
        /// Reapplies the translated item texts to the availability combo box through the base form.
        /// The item order must stay as GetShowListModel expects.
        /// </summary>
        public void ResetComboBoxItems()
        {
            base.SetComboBoxText(tpAllBook_cmbShowListModel);
        }

        /// <summary>
        /// While the window is maximized its title is blank; in any other state the saved formTitle
        /// is shown again.
        /// </summary>
        private void FrmBookList_Resize(object sender, EventArgs e)
        {
            if (this.WindowState==FormWindowState.Maximized)
            {
                this.Text = "";
            }
            else
            {
                this.Text = formTitle;
            }
        }

        /// <summary>
        /// Assigning null hides the version buttons and clears the panel; any book redraws every
        /// detail. Code elsewhere assigns the property to itself (CurrentBook = CurrentBook) to
        /// redraw after availability changes.
        /// </summary>
        public Book CurrentBook
        {
            get
            {
                return _currentBook;
            }
            set
            {
                _currentBook = value;
                if (_currentBook == null)
                {
                    SetInterfaceEnability(false);
                    ClearBookInfoFromLayout();
                }
                else
                    ShowCurrentBookInformation();
            }
        }

        /// <summary>
        /// Empties every detail label, the cover and the abstract. The availability label's
        /// background is reset to the page-count label's colour, which removes the green or red set
        /// for a book.
        /// </summary>
        private void ClearBookInfoFromLayout()
        {
            tpAllBook_lblDownloadPdfLink.Text = tpAllBook_lblBookName.Text = tpAllBook_lblAuthorName.Text =  tpAllBook_lblTranslator.Text= tpAllBook_lblLanguage.Text=  tpAllBook_lblSubject.Text =  tpAllBook_lblUpdateDate .Text=  tpAllBook_lblPageCount.Text = tpAllBook_lblDownloadDate.Text = tpAllBook_lblIsAvailable.Text = "";
            tpAllBook_BookPicBox.Image = null;
            tpAllBook_rtbAbstract.Text = "";
            tpAllBook_lblIsAvailable.BackColor = tpAllBook_lblPageCount.BackColor;
        }

        /// <summary>
        /// Changes only the two version buttons; ShowCurrentBookInformation makes them visible
        /// again when a book is shown.
        /// </summary>
        private void SetInterfaceEnability(bool enability)
        {
            tpAllBook_btnTextVersion.Visible = tpAllBook_btnPdfVersion.Visible = enability;
        }

        /// <summary>
        /// Reads Tag as an SRadioButton and checks it; a Tag of any other type, or null, makes this
        /// line throw.
        /// </summary>
        private void Frm_Activated(object sender, EventArgs e)
        {
            ((SRadioButton)this.Tag).Checked = true;
        }

        /// <summary>
        /// Sets each control's font to Program.SelectedFont, keeps the control's own size, and
        /// recurses through every child control.
        /// </summary>
        private void SetFont(Control control)
        {
            control.Font = new Font(Program.SelectedFont, control.Font.Size);
            foreach (Control control2 in control.Controls)
            {
                this.SetFont(control2);
            }
        }

        #region Method

        /// <summary>
        /// Cancels any cover download first so it cannot finish for an earlier book, then fills the
        /// panel from _currentBook. Dates are shown with the Shamsi calendar. The abstract is
        /// converted to RTF, a cover is fetched when none is cached, the author is reloaded, and a
        /// book flagged new is marked as seen.
        /// </summary>
        public void ShowCurrentBookInformation()
        {
            if (_currentBook == null) return;
            #region CancelLoadBookPicture
            try
            {
                // Any exception from stopping the web image request is ignored, so a failure here
                // does not block showing the book.
                ImageOnWeb.AbortOperation();
            }
            catch { }
            try
            {
                // Aborts the previous cover thread unless it is already aborted; any exception
                // from this is ignored as well.
                if (_loadBookPicThr != null && _loadBookPicThr.ThreadState != System.Threading.ThreadState.Aborted)
                {
                    _loadBookPicThr.Abort();
                }
            }
            catch { }
            // Hides the loading picture, since no cover load is in progress after the aborts
            // above.
            tpAllBook_WaitPicBox.Visible = false;
            #endregion

            // The title combines translated texts 155 and 156 with the book's site ID in
            // parentheses.
            tpAllBook_lblBookLinkTitle.Text = Languages.GetTextByCode(155) + " ( " + Languages.GetTextByCode(156) + ":" + _currentBook.Book_SiteID + ")";
            tpAllBook_lblDownloadPdfLink.Text = "http://www.books.example/book/" + _currentBook.Book_SiteID + "/";
            tpAllBook_lblBookName.Text = _currentBook.BookName;
            // Shows "--" when the book has no author record; the record is reloaded further down,
            // after this label has been written.
            tpAllBook_lblAuthorName.Text = _currentBook.AuthorInfo== null ?"--": _currentBook.AuthorInfo.AuthorName;
            // The translator name is taken in the form that matches the current program language,
            // or "--" when there is no translator record.
            tpAllBook_lblTranslator.Text = _currentBook.TranslatorInfo == null ? "--" : _currentBook.TranslatorInfo.GetTranslatorName_DependsOnCurrentLanguage();
            tpAllBook_lblLanguage.Text = _currentBook.GetBookLanguage();
            tpAllBook_lblSubject.Text = _currentBook.BookCategories;
            tpAllBook_lblUpdateDate.Text = Tools.GetDate(DateShowMode.WhitCalendarName,_currentBook.Update_Date,Calendars.Shamsi);
            // A page count of "0" after trimming is shown as "--": " 0 " shows "--", while "120"
            // shows "120".
            tpAllBook_lblPageCount.Text = _currentBook.PageCount.Trim()!="0" ?_currentBook.PageCount : "--";
            try
            {
                // A download date is shown only when at least one version is stored locally. If
                // formatting the date throws, the label falls back to "--".
                tpAllBook_lblDownloadDate.Text = _currentBook.AvailablePdf || _currentBook.AvailableBookText ? Tools.GetDate(DateShowMode.WhitCalendarName, _currentBook.Download_Date,Calendars.Shamsi) : "--";
            }
            catch
            {
                tpAllBook_lblDownloadDate.Text ="--";
            }
                tpAllBook_lblIsAvailable.Text = _currentBook.GetAvailabiliry();
                // Olive green when either version is local, pale violet red when neither is.
                tpAllBook_lblIsAvailable.BackColor = _currentBook.AvailableBookText || _currentBook.AvailablePdf? Color.OliveDrab: Color.PaleVioletRed;
            
            ShowBookAbstract(_currentBook.Abstract);
            // The refresh button appears only when no cover is cached. ReloadBookImage, called
            // right after in that case, hides it again while the wait picture is shown.
            tpAllBook_btnRefreshBookPic.Visible = _currentBook.BookImage == null;
            tpAllBook_BookPicBox.Image = _currentBook.BookImage;
            if (_currentBook.BookImage == null) ReloadBookImage();
            tpAllBook_btnPdfVersion.Visible = true;
            // The text download item and the text button appear only when the site offers a text
            // version; the PDF button is always shown.
            tpAllBook_tsmiDownloadTextBook.Visible=tpAllBook_btnTextVersion.Visible = _currentBook.TextAvailableOnSite;
            // The downloaded or not-downloaded image is shared by the menu item and the button, so
            // both show the same state.
            tpAllBook_tsmiDownloadTextBook.Image = tpAllBook_btnTextVersion.Image =(_currentBook.AvailableBookText ? Properties.Resources.Downloaded_TextBook : Properties.Resources.Unloaded_TextBook);
            tpAllBook_tsmiDownloadPdfBook.Image = tpAllBook_btnPdfVersion.Image = (_currentBook.AvailablePdf ? Properties.Resources.Downloaded_PDF : Properties.Resources.Unloaded_PDF);
            // The author is reloaded from Author.GetAuthorByID after the label above has been set.
            // SetLblAuthorNameStyle and the author MouseDown handler use this reloaded record.
            CurrentBook.AuthorInfo = Author.GetAuthorByID(CurrentBook.Author_ID.ToString());
            if (_currentBook.IsNew) //اگر کتابی جدید رویت شود اطلاعات داخلی اپلیکیشن آپدیت می شوند
            {
                Book.SetNewbookToOldBook(_currentBook.Book_SiteID.ToString());
            }
            // Runs last so that it uses the reloaded author record.
            SetLblAuthorNameStyle();
        }

        /// <summary>
        /// The name is drawn as a blue underlined link only when the author record exists and has a
        /// non-empty body. The MouseDown handler opens the author dialog under the same condition.
        /// </summary>
        private void SetLblAuthorNameStyle()
        {
            #region SetLblAuthorNameStyle
            if (CurrentBook.AuthorInfo == null || CurrentBook.AuthorInfo.Body.Trim()=="")
            {
                tpAllBook_lblAuthorName.LinkBehavior = LinkBehavior.NeverUnderline;
                tpAllBook_lblAuthorName.LinkColor = Color.Black;
            }
            else
            {
                tpAllBook_lblAuthorName.LinkBehavior = LinkBehavior.AlwaysUnderline;
                tpAllBook_lblAuthorName.Enabled = true;
                tpAllBook_lblAuthorName.LinkColor = Color.FromArgb(0, 0, 255);
            }
            #endregion
        }

        /// <summary>
        /// Saves the static HtmlToRTF.DefaultFontSize, sets it to 28 for this conversion, and
        /// restores the saved value at the end. The RTF is the converter's header followed by the
        /// abstract after HTML entities are removed.
        /// </summary>
        private void ShowBookAbstract(string bookAbstract)
        {
            #region ShowBookAbstract
            int defFontSize = HtmlToRTF.DefaultFontSize;
            HtmlToRTF.DefaultFontSize = 28;
            HtmlToRTF.RtfHeaderOption op = new HtmlToRTF.RtfHeaderOption();
            string rtfText = HtmlToRTF.GetRtfHeader(op) + new HtmlToRTF().GetRtfAndText(Tools.EliminateHtmlEntities(bookAbstract)).RTF;
            // For "en" and "my" books, every right-aligned and right-to-left paragraph control
            // word in the whole RTF is swapped for its left-aligned, left-to-right form.
            if (this.CurrentBook.Language == "en" || this.CurrentBook.Language == "my")
            {
                rtfText = rtfText.Replace(@"\qr", @"\ql");
                rtfText = rtfText.Replace(@"\rtlpar", @"\ltrpar");
            }

            // The RTF is assigned between SuspendLayout and ResumeLayout, so the box lays out once
            // after the whole text is in.
            this.tpAllBook_rtbAbstract.SuspendLayout();
            this.tpAllBook_rtbAbstract.Rtf = rtfText;
            this.tpAllBook_rtbAbstract.ResumeLayout();
            // Putting the caret at position 0 and scrolling to it shows the abstract from its
            // start rather than from where the previous book left the view.
            this.tpAllBook_rtbAbstract.Select(0, 0);
            this.tpAllBook_rtbAbstract.ScrollToCaret();

            this.tpAllBook_rtbAbstract.RightMargin = 0;
            tpAllBook_rtbAbstract.RightMargin = 0; //in yek bug baraye daft va dobar run kardan keyfiat hal mishavad
            HtmlToRTF.DefaultFontSize = defFontSize;
            #endregion
        }

        private void tpAllBook_rdoAuthor_CheckedChanged(object sender, EventArgs e)
        {
            if (((SRadioButton)sender).Checked)
            {
            }
        }
        #endregion

        #region getshowlistmodel
        /// <summary>
        /// Maps the combo box index to a list filter. The cases must follow the order of the five
        /// designer items. Any other index, such as -1 when nothing is selected, falls back to
        /// AllBooks.
        /// </summary>
        private ShowListModel GetShowListModel()
        {
            switch (tpAllBook_cmbShowListModel.SelectedIndex)
            {
                case 0:
                    return ShowListModel.AllBooks;
                case 1:
                    return ShowListModel.OnlyShowAvailableBook;
                case 2:
                    return ShowListModel.OnlyShowUnavailableBook;
                case 3:
                    return ShowListModel.OnlyShowFavoriteBook;
                case 4:
                    return ShowListModel.OnlyShowNewBook;
                default:
                    return ShowListModel.AllBooks;
            }
        } 
        #endregion

        #region After Select
        /// <summary>
        /// A right click first selects the clicked node, so AfterSelect updates the current book
        /// before the menu opens at the cursor. The menu's Opening handler then reads _currentBook.
        /// </summary>
        private void tpAllBook_tvLists_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            #region Select Node
            if (e.Button == MouseButtons.Right)
            {
                tpAllBook_tvLists.SelectedNode = e.Node;
                contextMenuStripBook.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
            #endregion
        }

        /// <summary>
        /// Only Book nodes change the current book; selecting a group node leaves the previous book
        /// on display. The previous node's highlight goes back to white and the new one turns sky
        /// blue.
        /// </summary>
        private void tpAllBook_tvLists_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((e.Node as STreeNode).NodeType == STreeNodeType.Book)
            {
                if (_currentNode != null) _currentNode.BackColor = Color.White;
                string book_siteID = (e.Node as STreeNode).BookSiteID;
                // The book record is loaded again by its site ID, and the property setter draws
                // the panel.
                CurrentBook = Book.GetBook(book_siteID);
                _currentNode = e.Node as STreeNode;
                e.Node.BackColor = Color.SkyBlue;
            }
        }
        #endregion

        /// <summary>
        /// Ignored while the form loads. Otherwise the checkbox selection is cleared, because the
        /// rebuilt tree no longer holds those nodes, then the list is rebuilt with the new filter
        /// and no book is shown.
        /// </summary>
        private void tpAllBook_cmbShowListModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormLoadingDataOrChangingInteface) return;
            selectedTreeNodes.Clear();
            RefreshBookList();
            SetCurrentBook_Null();
        }

        /// <summary>
        /// Rebuilds the tree with the current mode and the current availability filter; the default
        /// case, for any other mode value, leaves the tree as it is.
        /// </summary>
        private void RefreshBookList()
        {
            switch (CurrentShowBookListMode)
            {
                case ShowBookListMode.ByBookName:
                    ShowBookList_ByBookName();
                    break;
                case ShowBookListMode.ByAuthorName:
                    ShowBookList_ByAuthorName();
                    break;
                case ShowBookListMode.BySubject:
                    ShowBookList_ByBookSubject();
                    break;
                default:
                    break;
            }
        }

        #region Method
        /// <summary>
        /// Removes the update tab, registers the form, restores the language menu state, builds the
        /// by-name list and selects the first node, which shows that book if it is a book node.
        /// </summary>
        private void FrmBookList_Load(object sender, EventArgs e)
        {
            // Index 1 is TpUpdateBook, the second page added in the designer. The page is only
            // detached from the tab control, and its controls can still be filled by
            // AddObsoleteBooksToList.
            tcBookList.TabPages.RemoveAt(1);
            OpenForms.RegisterOpenForm(this);
            CheckedLastSelectedBookLanguage();
            ShowBookList_ByBookName();
            if (tpAllBook_tvLists.Nodes.Count > 0)
            {
                tpAllBook_tvLists.SelectedNode = tpAllBook_tvLists.Nodes[0];
            }
        }

        /// <summary>
        /// Restores the language menu from the stored filter. "all" checks the All item. A
        /// comma-separated list such as "fa,ar" highlights each matching item in sky blue and
        /// checks the multi-language item. Any other value checks the first item whose Tag equals
        /// it. The list mode is then reset to by-name and the language button is updated.
        /// </summary>
        private void CheckedLastSelectedBookLanguage()
        {
            ClearAllLanguageMenuItem();
            string lastSelectedLanguage = Registery.BookLanguageFilter;
            // Only the lowercase "all" matches, which is what Tsmi_FilterLanguage_Click stores for
            // the item tagged "All".
            if (lastSelectedLanguage == "all")
            {
                tpAllBook_tsmiLngAllLanguage.Checked = true;
            }
            else if (lastSelectedLanguage.IndexOf(',') > 0)
            {
                string[] languagesInAraySyntax = lastSelectedLanguage.Split(new char[] { ',' });
                foreach (string l in languagesInAraySyntax)
                {
                    foreach (object o in contextMenuStripLanguage.Items)
                    {
                        if (o is ToolStripMenuItem)
                        {
                            ToolStripMenuItem mnu = o as ToolStripMenuItem;
                            // Relies on every menu item having a Tag, as each item in the designer
                            // does. Codes with no matching item, such as "xx" in "fa,xx", are
                            // skipped.
                            if (mnu.Tag.ToString() == l)
                            {
                                mnu.BackColor = Color.SkyBlue;
                            }
                        }
                    }
                }
                tpAllBook_tsmiLngMultiLanguage.Checked = true;
            }
            else
            {
                foreach (object o in contextMenuStripLanguage.Items)
                {
                    if (o is ToolStripMenuItem)
                    {
                        // If no Tag equals the stored value, no item is checked and the language
                        // button keeps its text.
                        if ((o as ToolStripMenuItem).Tag.ToString() == lastSelectedLanguage)
                        {
                            (o as ToolStripMenuItem).Checked = true;
                            break;
                        }
                    }
                }
            }
            // Processes pending window messages before the mode and the button are updated.
            Application.DoEvents();
            // Always resets the mode to by-name; tpAllBook_tsmiLngMultiLanguage_Click saves the
            // mode before this call and restores it afterwards.
            CurrentShowBookListMode = ShowBookListMode.ByBookName;
            Set_btnSelectedBookLanguage_ImageAndText();
            // At form load this runs before any list is built, so the tree is still empty;
            // FrmBookList_Load selects the first node again after building.
            if (tpAllBook_tvLists.Nodes.Count > 0) tpAllBook_tvLists.SelectedNode = tpAllBook_tvLists.Nodes[0];
        }

        /// <summary>
        /// Copies the text, the text code and the image of the first checked item, in menu order,
        /// onto the language button. If no item is checked, the button is left unchanged.
        /// </summary>
        private void Set_btnSelectedBookLanguage_ImageAndText()
        {
            foreach (object o in contextMenuStripLanguage.Items)
            {
                if (o is ToolStripMenuItem)
                {
                    ToolStripMenuItem mnu = o as ToolStripMenuItem;
                    if (mnu.Checked)
                    {
                        tpAllBook_btnSelectedBookLanguage.Text = mnu.Text;
                        // The code follows the text, so a change of program language translates the button too.
                        tpAllBook_btnSelectedBookLanguage.TextCode = (mnu as SToolStripMenuItem).TextCode;
                        tpAllBook_btnSelectedBookLanguage.Image = mnu.Image;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// FullPhrase keeps the trimmed text as one key. Other modes split it into the words between
        /// spaces, so "a  b" yields "a" and "b".
        /// </summary>
        private void SearchKey(string key, SearchMode searchMode)
        {
            key = key.Trim();
            if (searchMode == SearchMode.FullPhrase)
            {
                searchKeys = new string[1] { key };
            }
            else
                searchKeys = key.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // A fresh list drops the previous results. The search reads the saved copy and not the
            // visible tree, so narrowing a query still sees every node.
            resultNode = new List<STreeNode>();
            GetSearchResult(treeListOrginalNode);
            // With no selection, clearing selects no other node, so no book is shown (and marked seen).
            tpAllBook_tvLists.SelectedNode = null;
            tpAllBook_tvLists.Nodes.Clear();
            // The matches become top-level nodes, so a book that sat under a group appears at the
            // top level of the results.
            tpAllBook_tvLists.Nodes.AddRange((TreeNode[])resultNode.ToArray());
        }

        /// <summary>
        /// Book and group nodes are tested, and a node is added when any key is contained in its
        /// text (OR, case-sensitive). A match is cloned with its subtree. Recursion still visits
        /// its children, so a matching descendant is added as well.
        /// </summary>
        private void GetSearchResult(STreeNode[] nodes)
        {
            foreach (STreeNode n in nodes)
            {
                bool matched = false;
                // Orginal-type nodes are never compared, but their children are still searched
                // below.
                if (n.NodeType != STreeNodeType.Orginal)
                {
                    foreach (string k in searchKeys)
                    {
                        // Node text gets the same letter replacement as the query in
                        // SearchTimer_Tick, so both sides are compared in one form. The clone
                        // carries its subtree, so its children are not searched again.
                        if (n.Text.Replace("ی", "ي").Contains(k))
                        {
                            resultNode.Add(n.Clone() as STreeNode);
                            matched = true;
                            break;
                        }
                    }
                }
                // A match's children are skipped because its clone already carries them. Any other
                // node has its children copied to an array and searched; leaves have none, so the
                // recursion ends there.
                if (matched) continue;
                STreeNode[] nodesChild = new STreeNode[n.Nodes.Count];
                n.Nodes.CopyTo(nodesChild, 0);
                GetSearchResult(nodesChild);
            }
        }

        /// <summary>
        /// Enlarges the cover only when one is loaded. Both sizes share a bottom edge (73 + 274 =
        /// 347 and 178 + 169 = 347), so the box grows upward; MouseLeave restores the small size.
        /// </summary>
        private void tpAllBook_BookPicBox_MouseEnter(object sender, EventArgs e)
        {
            if (tpAllBook_BookPicBox.Image != null)
            {
                tpAllBook_BookPicBox.Size = new Size(207, 274);
                tpAllBook_BookPicBox.Location = new Point(9, 73);
            }
        }

        private void tpAllBook_BookPicBox_MouseLeave(object sender, EventArgs e)
        {
            tpAllBook_BookPicBox.Size = new Size(139, 169);
            tpAllBook_BookPicBox.Location = new Point(9, 178);
        }

        private void tpAllBook_btnDownloadBook_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reverses the button and panel changes made by PreDownloadOperation: text 160, Tag
        /// "Download", image 0, progress bar hidden and the list area enabled again. When called
        /// from another thread it re-invokes itself on the UI thread.
        /// </summary>
        private void CancelOrFinishDownload()//متد پایان دانلود کتاب
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(CancelOrFinishDownload));
            }
            else
            {
                tpAllBook_btnDownloadBook.Text = Languages.GetTextByCode(160);
                tpAllBook_btnDownloadBook.Tag = "Download";
                tpAllBook_btnDownloadBook.ImageIndex = 0;
                prgsBarDownloadBook.Visible = false;
                tpAllBook_grp1.Enabled = true;
            }
        }

        /// <summary>
        /// Records one finished version in memory and in the store, with the server's current time.
        /// Pdf sets the PDF flag and any other value sets the text flag. A call from a worker
        /// thread is re-run on the UI thread through the typed delegate.
        /// </summary>
        private void OnSuccessBookDownload(BookVersion version)
        {
            if (InvokeRequired)
            {
                Invoke(new OnSuccessBookDownload_delegate(OnSuccessBookDownload), version);
            }
            else
            {
                // Locks on the book object while both availability fields are written.
                lock (_currentBook)
                {
                    DateTime? downloadDate = Tools.CurrentDateTime;
                    if (version == BookVersion.Pdf)
                    {
                        _currentBook.AvailablePdf = true;
                        Book.UpdateBookPdfAvailability(_currentBook.AvailablePdf, CurrentBook.Book_SiteID.ToString(), Time.CurrentServerDateTime);
                    }
                    else
                    {
                        _currentBook.AvailableBookText = true;
                        Book.UpdateBookTextAvailability(_currentBook.AvailableBookText, CurrentBook.Book_SiteID.ToString(), Time.CurrentServerDateTime);
                    }
                }
            }
        }//پایان دانلود کتاب

        /// <summary>
        /// Restores the controls, which also redraws the panel through CurrentBook, then marks the
        /// book as available and updates the node icon and the download date. It needs _currentNode
        /// to still refer to the downloaded book's node.
        /// </summary>
        private void SuccessDownloadPostOperation()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(SuccessDownloadPostOperation));
            }
            else
            {
                EnableControlsOnForm();
                tpAllBook_lblIsAvailable.BackColor = Color.OliveDrab;
                tpAllBook_lblIsAvailable.Text = Languages.GetTextByCode(161);
                // Index 5 for a favourite and 1 otherwise. It is written to the normal, selected
                // and state image so the icon stays the same when the node is selected.
                int imageIndex = CurrentBook.Favorite ? 5 : 1;
                _currentNode.ImageIndex = imageIndex;
                _currentNode.SelectedImageIndex = imageIndex;
                _currentNode.StateImageIndex = imageIndex;
                tpAllBook_lblDownloadDate.Text = Tools.GetDate(DateShowMode.WhitCalendarName, Time.CurrentServerDateTime, Calendars.Shamsi);

                // Reloads the shared book data with Data.LoadBooks on the calling thread; the
                // other changes in this form use Data.LoadBookThreadStart.
                Data.LoadBooks();
            }
        }//پایان دانلود کتاب موفقیت آمیز

        /// <summary>
        /// Clears the Downloading flag before restoring the controls, so the version buttons
        /// respond again.
        /// </summary>
        private void FaildDownloadPostOperation()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(FaildDownloadPostOperation));
            }
            else
            {
                Downloading = false;
                EnableControlsOnForm();
            }
        }

        /// <summary>
        /// Assigning the current book to itself runs the setter again, which redraws the panel with
        /// the availability just recorded. The rest undoes PreDownloadOperation.
        /// </summary>
        private void EnableControlsOnForm()
        {
            CurrentBook = _currentBook;
            tpAllBook_grp1.Enabled = true;
            prgsBarDownloadBook.Visible = false;
            btnCancelDownlod.Visible = false;
            CancelOrFinishDownload();
        }

        private void tpAllBook_btnDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the text flag, the PDF flag, or both for any other value, in the store (with a
        /// null date) and in memory. When no version is left, the node switches to the unavailable
        /// icon and keeps its favourite state. The panel is then redrawn and a data reload is
        /// started.
        /// </summary>
        private void SetCurrentBookUnavailable(BookVersion bookVersion)
        {
            if (bookVersion == BookVersion.Text)
            {
                Book.UpdateBookTextAvailability(false, CurrentBook.Book_SiteID.ToString(), null);
                CurrentBook.AvailableBookText = false;
            }
            else if (bookVersion == BookVersion.Pdf)
            {
                Book.UpdateBookPdfAvailability(false, CurrentBook.Book_SiteID.ToString(), null);
                CurrentBook.AvailablePdf = false;
            }
            else
            {
                Book.UpdateBookTextAvailability(false, CurrentBook.Book_SiteID.ToString(), null);
                Book.UpdateBookPdfAvailability(false, CurrentBook.Book_SiteID.ToString(), null);
                CurrentBook.AvailableBookText = false;
                CurrentBook.AvailablePdf = false;
            }
            if (!CurrentBook.AvailableBookText && !CurrentBook.AvailablePdf)
            {
                int imageIndex = CurrentBook.Favorite ? (int)BookImage.UnAv_Faved : (int)BookImage.UnAv_UnFaved;
                _currentNode.ImageIndex = imageIndex;
                _currentNode.SelectedImageIndex = imageIndex;
                _currentNode.StateImageIndex = imageIndex;
            }
            // Self-assignment runs the setter so the panel shows the new availability.
            CurrentBook = CurrentBook;
            Data.LoadBookThreadStart();
        }

        private void tpAllBook_btnFavorite_Click(object sender, EventArgs e)
        {
            if (CurrentBook != null)
            {
            }
        }

        private void tpAllBook_btnSaveToComputer_Click(object sender, EventArgs e)//ExportCurrentBook
        {
        }

        /// <summary>
        /// The PDF path is the book directory followed by the site ID, with no extension, so book
        /// 1234 is looked for as that directory plus "1234". If the file is missing, the PDF is
        /// marked unavailable, the data reload is started, the panel is redrawn and false is
        /// returned.
        /// </summary>
        private bool CheckExistCurrentBookFile_Pdf()
        {
            #region checkexist
            string filepath = Book.GetBookDirectory() + CurrentBook.Book_SiteID.ToString();
            if (System.IO.File.Exists(filepath))
            {
                return true;
            }
            else
            {
                CurrentBook.AvailablePdf = false;
                Book.UpdateBookPdfAvailability(CurrentBook.AvailablePdf, CurrentBook.Book_SiteID.ToString(), null);
                Data.LoadBookThreadStart();
                CurrentBook = CurrentBook;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Returns the first open PDF reader whose site ID string equals the one given, or null
        /// when none is open.
        /// </summary>
        private Form CheckOpenPdfBook(string book_siteID)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmShowPdfBook)
                {
                    if ((f as FrmShowPdfBook).CurrentBook_SiteID == book_siteID)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search over the text readers, comparing the site ID of each reader's loaded text
        /// with the one given.
        /// </summary>
        private Form CheckOpenTextBook(string book_siteID)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmShowTextBook)
                {
                    if ((f as FrmShowTextBook).CurrentBookText.Book_SiteID.ToString() == book_siteID)
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the update list from UpdateData.AllObsoleteBooks. The update button, the "no book"
        /// label and the tab icon follow whether the collection has any entries; index -1 removes
        /// the icon.
        /// </summary>
        public void AddObsoleteBooksToList()
        {
            TpUpdateBook_lvUpdateBooks.Items.Clear();
            if (UpdateData.AllObsoleteBooks.Count > 0)
            {
                TpUpdateBook_btnUpdateBooks.Enabled = true;
                TpUpdateBook_lblNoBook.Visible = false;
                TpUpdateBook.ImageIndex = 0;
                // For 3 books the tab reads text 171, then "- 3 ", then text 172.
                TpUpdateBook.Text = string.Format(Languages.GetTextByCode(171) + "- {0} " + Languages.GetTextByCode(172), UpdateData.AllObsoleteBooks.Count);
            }
            else
            {
                TpUpdateBook_btnUpdateBooks.Enabled = false;
                TpUpdateBook_lblNoBook.Visible = true;
                TpUpdateBook.ImageIndex = -1;
            }
            // Iterates over a copy, so a change to the shared collection during the loop cannot
            // break the enumeration.
            foreach (Book b in UpdateData.AllObsoleteBooks.ToArray())
            {
                TpUpdateBook_lvUpdateBooks.Items.Add(GetListViewItemFromBookClass(b));
            }
            CheckLvUpdateObsoleteBookWidth();
        }

        /// <summary>
        /// یک آیتم لیست ویو از یک کلاس کتاب می سازد
        /// </summary>
        private ListViewItem GetListViewItemFromBookClass(Book book)
        {
            // The row number is the current row count plus one, so rows are numbered 1, 2, 3 as
            // they are added after the Clear in AddObsoleteBooksToList. The columns are number,
            // name, author, language, download date and update date.
            ListViewItem item = new ListViewItem();
            item.Text = (TpUpdateBook_lvUpdateBooks.Items.Count + 1).ToString();
            item.SubItems.Add(book.BookName);
            item.SubItems.Add(Author.GetAuthorByID(book.Author_ID.ToString()).AuthorName);
            item.SubItems.Add(book.GetBookLanguage());
            // New rows start checked; the book is kept in Tag, and ItemCheck refuses to check any
            // row whose Tag is null.
            item.Checked = true;
            try
            {
                // A download date that fails to format is shown as "--", as in the detail panel.
                item.SubItems.Add(Tools.GetDate(DateShowMode.WhitCalendarName, book.Download_Date, Calendars.Shamsi));
            }
            catch
            {
                item.SubItems.Add("--");
            }
            item.SubItems.Add(Tools.GetDate(DateShowMode.WhitCalendarName, book.Update_Date, Calendars.Shamsi));
            item.Tag = book;
            return item;
        }

        private void TpUpdateBook_btnUpdateBooks_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Puts the update controls back into their idle state with text 173, Tag "Download" and
        /// image 0, resets the bar and sets the cancel flag on the update download.
        /// </summary>
        private void FinishUpdateSetStyle()
        {
            TpUpdateBook_btnUpdateBooks.Text = Languages.GetTextByCode(173);
            TpUpdateBook_btnUpdateBooks.Tag = "Download";
            TpUpdateBook_lvUpdateBooks.CheckBoxes = true;
            TpUpdateBook_btnUpdateBooks.ImageIndex = 0;
            TpUpdateBook_prgsBookUpdate.Value = 0;
            downloadObsoluteBook.CANCEL_FLAG = true;
            TpUpdateBook_btnCheckNone.Enabled = true;
            TpUpdateBook_btnCheckAll.Enabled = true;
        }

        /// <summary>
        /// During an update the button becomes a cancel button (text 174, Tag "Cancel", image 1),
        /// and the checkboxes and check-all buttons are turned off so the selection cannot change.
        /// </summary>
        private void PreUpdateSetStyle()
        {
            TpUpdateBook_btnUpdateBooks.Text = Languages.GetTextByCode(174);
            TpUpdateBook_btnUpdateBooks.Tag = "Cancel";
            TpUpdateBook_btnUpdateBooks.ImageIndex = 1;
            TpUpdateBook_lvUpdateBooks.CheckBoxes = false;
            TpUpdateBook_btnCheckNone.Enabled = false;
            TpUpdateBook_btnCheckAll.Enabled = false;
        }

        /// <summary>
        /// Marshals FinishUpdateSetStyle onto the UI thread when it is called from a worker.
        /// </summary>
        private void Finishdownload()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(Finishdownload));
            }
            else
            {
                FinishUpdateSetStyle();
            }
        }

        /// <summary>
        /// Delegate used to re-invoke SetPreDownloadListItem with its row index and status on the
        /// UI thread.
        /// </summary>
        private delegate void Func_Void_IntStringParam(int i, string s);

        private delegate void OnSuccessBookDownload_delegate(BookVersion version);

        /// <summary>
        /// Unchecks the row and colours it by status: "pre" sky blue, "success" yellow green,
        /// "error" salmon. Any other status only unchecks it. "success" also clears Tag, so
        /// ItemCheck keeps that row from being checked again.
        /// </summary>
        private void SetPreDownloadListItem(int index, string status)
        {
            if (InvokeRequired)
            {
                Invoke(new Func_Void_IntStringParam(SetPreDownloadListItem), index, status);
            }
            else
            {
                TpUpdateBook_lvUpdateBooks.Items[index].Checked = false;
                switch (status)
                {
                    case "pre":
                        obsoleteBookForUpdateListItems[index].BackColor = Color.SkyBlue;
                        break;
                    case "success":
                        obsoleteBookForUpdateListItems[index].BackColor = Color.YellowGreen;
                        obsoleteBookForUpdateListItems[index].Tag = null;
                        break;
                    case "error":
                        obsoleteBookForUpdateListItems[index].BackColor = Color.Salmon;
                        break;
                }
            }
        }

        #endregion

        private void TpUpdateBook_btnShowbookUpdateHsitory_Click(object sender, EventArgs e)
        {
            FrmShowBookUpdateHistory frmHistory = new FrmShowBookUpdateHistory();
            frmHistory.ShowDialog();
        }

        /// <summary>
        /// With more than 13 rows the last column is 184 wide; with 13 or fewer it is 197, so 14
        /// rows give 184.
        /// </summary>
        private void CheckLvUpdateObsoleteBookWidth()
        {
            if (TpUpdateBook_lvUpdateBooks.Items.Count > 13)
            {
                TpUpdateBook_clum6.Width = 184;
            }
            else
            {
                TpUpdateBook_clum6.Width = 197;
            }
        }

        private void FrmBookList_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One copy menu is shared by the book name, author, translator and link labels.
        /// SourceControl is the label the menu was opened on, so this handler copies whichever
        /// label was right-clicked. Clipboard.SetText throws when that label's text is empty.
        /// </summary>
        private void SToolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(((sender as SToolStripMenuItem).GetCurrentParent() as ContextMenuStrip).SourceControl.Text);
        }

        private void tpAllBook_btnSearchBookNumber_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches the input layout when the field gains focus.
        /// </summary>
        private void tpAllBook_txtSearchBookByCodeKey_Enter(object sender, EventArgs e)
        {
            Tools.SwitchToPersianKeyboard();
        }

        /// <summary>
        /// Adds a clone of every node whose BookSiteID string equals the typed text exactly, so a
        /// typed "0123" matches only an ID stored as "0123" and not one stored as "123".
        /// </summary>
        private void GetSearchResult_BookCode(STreeNode[] nodes, string bookCode)
        {
            haveCondition_BookCode = false;
            foreach (STreeNode n in nodes)
            {
                string id = n.BookSiteID;
                if (id == bookCode)
                {
                    haveCondition_BookCode = true;
                    resultNode.Add(n.Clone() as STreeNode);
                }
                if (n.Nodes.Count > 0 && !haveCondition_BookCode)
                {
                    STreeNode[] nodesChild = new STreeNode[n.Nodes.Count];
                    n.Nodes.CopyTo(nodesChild, 0);
                    GetSearchResult_BookCode(nodesChild, bookCode);
                }
            }
        }

        /// <summary>
        /// Enters checkbox mode with an empty selection; the select item is disabled until the mode
        /// is left.
        /// </summary>
        private void contextMenuStripBookDownload_SelecetBook_Click(object sender, EventArgs e)
        {
            selectedTreeNodes.Clear();
            tpAllBook_tvLists.CheckBoxes = true;
            contextMSDownload_tsmi_SelecetBook.Enabled = false;
        }

        /// <summary>
        /// Leaving the menu mode aside, the menu is placed with its right edge 24 pixels right of
        /// the button's left edge, since x is the button's left minus the menu width plus 24, and
        /// its top 25 pixels below the button's top.
        /// </summary>
        private void tpAllBook_btnTreeViewMenu_Click(object sender, EventArgs e)
        {
            if (tpAllBook_tvLists.Nodes.Count == 0) return;//موقع پیوند از بروز خطا هنگام نداشتن کتاب روی درخت جلوگیری می شود

            if (!tpAllBook_tvLists.CheckBoxes)
            {
                // Outside checkbox mode only the item that enters it is enabled.
                contextMSDownload_tsmi_downloadSelectedBooks.Enabled = false;
                contextMSDownload_tsmi_removeSelectedBooks.Enabled = false;
                contextMSDownload_tsmi_cancel.Enabled = false;
                contextMSDownload_tsmi_SelecetBook.Enabled = true;

                selectAllSToolStripMenuItem.Enabled = false;
                deselectAllSToolStripMenuItem.Enabled = false;

                contextMenuStripBookDownload.Show(tpAllBook_btnTreeViewMenu.PointToScreen(new Point(0, 0)).X - contextMenuStripBookDownload.Width + 24, tpAllBook_btnTreeViewMenu.PointToScreen(new Point(0, 0)).Y + 25);

            }
            else
            {
                selectAllSToolStripMenuItem.Enabled = true;
                deselectAllSToolStripMenuItem.Enabled = true;
                // Download and remove are enabled only when at least one book is checked.
                contextMSDownload_tsmi_downloadSelectedBooks.Enabled = selectedTreeNodes.Count != 0;
                contextMSDownload_tsmi_removeSelectedBooks.Enabled = selectedTreeNodes.Count != 0;

                contextMSDownload_tsmi_cancel.Enabled = true;
                contextMenuStripBookDownload.Show(tpAllBook_btnTreeViewMenu.PointToScreen(new Point(0, 0)).X - contextMenuStripBookDownload.Width + 24, tpAllBook_btnTreeViewMenu.PointToScreen(new Point(0, 0)).Y + 25);
            }
        }

        private void contextMSDownload_tsmi_cancel_Click(object sender, EventArgs e)
        {
            SetBookTreeViewToUncheckBoxesMode();
        }

        /// <summary>
        /// Clears the selection and hides the checkboxes; this is shared by cancel and by the end
        /// of the download and remove dialogs.
        /// </summary>
        private void SetBookTreeViewToUncheckBoxesMode()
        {
            selectedTreeNodes.Clear();
            tpAllBook_tvLists.CheckBoxes = false;
            contextMSDownload_tsmi_SelecetBook.Enabled = true;
        }

        /// <summary>
        /// Checked book leaves, kept up to date by AfterCheck and passed to the download and delete
        /// dialogs. It is cleared whenever the tree is rebuilt or checkbox mode is left, because
        /// the nodes it holds would no longer be in the tree.
        /// </summary>
        List<TreeNode> selectedTreeNodes = new List<TreeNode>();

        private void tpAllBook_tvLists_AfterCheck(object sender, TreeViewEventArgs e)
        {
            SelectOrDeselectNode(e.Node);
        }

        /// <summary>
        /// A leaf that is a Book is added or removed with its check state; a leaf of any other type
        /// is ignored. A node with children pushes its state to each child, which raises AfterCheck
        /// again, so checking a group checks every book below it.
        /// </summary>
        private void SelectOrDeselectNode(TreeNode node)
        {
            bool selected = node.Checked;
            if (node.Nodes.Count == 0)
            {
                if ((node as STreeNode).NodeType == STreeNodeType.Book)
                {
                    if (selected) selectedTreeNodes.Add(node);
                    else selectedTreeNodes.Remove(node);
                }
            }
            else
            {
                foreach (TreeNode n in node.Nodes)
                {
                    n.Checked = selected;
                }
            }
        }

        /// <summary>
        /// After confirmation, any open PDF reader for each selected book is closed before
        /// FrmDeleteBooks runs.
        /// </summary>
        private void contextMSDownload_tsmi_removeSelectedBooks_Click(object sender, EventArgs e)
        {
            DialogResult result = new FrmMessage(Languages.GetTextByCode(175), true, 600, Languages.GetTextByCode(176),MessageIcon.Question).ShowDialog();
            if (result == DialogResult.OK)
            {
                foreach (TreeNode n in selectedTreeNodes)
                {
                    string book_siteID = (n as STreeNode).BookSiteID;
                    Form frmExist = CheckOpenPdfBook(book_siteID);
                    if (frmExist != null) frmExist.Close();
                }
                FrmDeleteBooks delBooks = new FrmDeleteBooks(selectedTreeNodes);
                delBooks.ShowDialog();

                // The current book is read back from the store so the panel shows what is stored
                // after the dialog.
                if (CurrentBook != null) CurrentBook = Book.GetBook(_currentBook.Book_SiteID.ToString());

                SetBookTreeViewToUncheckBoxesMode();

            }
        }

        /// <summary>
        /// Any exception from the dialog is swallowed; the steps after it are then skipped, so
        /// checkbox mode stays on.
        /// </summary>
        private void contextMSDownload_tsmi_downloadSelectedBooks_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDownloadBooks frmdown = new FrmDownloadBooks(selectedTreeNodes);
                frmdown.ShowDialog();
                if (CurrentBook != null) CurrentBook = Book.GetBook(_currentBook.Book_SiteID.ToString());
                SetBookTreeViewToUncheckBoxesMode();

            }
            catch
            {
            }
        }

        /// <summary>
        /// The form is unregistered outside the try. Everything else runs inside it, so an
        /// exception at any step skips the steps after it, for example leaving IsOpen true.
        /// </summary>
        private void FrmBookList_FormClosing(object sender, FormClosingEventArgs e)
        {
            OpenForms.RemoveOpenForm(this);
            try
            {
                DataList.SubjectTreeNode = null;
                Program.MainForm.ShowBookListButton(false);
                OpenedBookListForm = null;
                this.Visible = false;
                // Sets the cancel flag on both downloads, so work still running is told to stop
                // once the form is gone.
                downloadObsoluteBook.CANCEL_FLAG = true;
                if (downloadBook != null) downloadBook.CANCEL_FLAG = true;

                if (thrUpdateObsoleteBooks != null)
                {
                    thrUpdateObsoleteBooks.Abort();
                }
                IsOpen = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rows whose Tag is null, which a successful update causes, are forced to stay unchecked
        /// whatever the user or code asks.
        /// </summary>
        private void TpUpdateBook_lvUpdateBooks_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (TpUpdateBook_lvUpdateBooks.Items[e.Index].Tag == null)
                e.NewValue = CheckState.Unchecked;
        }

        private void TpUpdateBook_btnCheckNone_Click(object sender, EventArgs e)
        {
            SetCheckTooAllLvUpdateItems(false);
        }

        /// <summary>
        /// Sets each row's check state; ItemCheck still vetoes checking for rows whose Tag is null,
        /// so "check all" leaves updated rows unchecked.
        /// </summary>
        private void SetCheckTooAllLvUpdateItems(bool state)
        {
            foreach (ListViewItem item in TpUpdateBook_lvUpdateBooks.Items)
            {
                item.Checked = state;
            }
        }

        private void TpUpdateBook_btnCheckAll_Click(object sender, EventArgs e)
        {
            SetCheckTooAllLvUpdateItems(true);
        }

        /// <summary>
        /// Passes the link text to Process.Start, which opens it with the shell's default handler;
        /// when no book is shown the label is empty and nothing is started.
        /// </summary>
        private void tpAllBook_lblDownloadPdfLink_Click(object sender, EventArgs e)
        {
            if (tpAllBook_lblDownloadPdfLink.Text != "")
            {
                System.Diagnostics.Process.Start(tpAllBook_lblDownloadPdfLink.Text);
            }
        }

        private void tpAllBook_lblAuthorName_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left press opens the author dialog only under the condition SetLblAuthorNameStyle uses
        /// to draw the name as a link.
        /// </summary>
        private void tpAllBook_lblAuthorName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CurrentBook.AuthorInfo != null && CurrentBook.AuthorInfo.Body.Trim() != "")
                {
                    FrmShowAuthor frm = new FrmShowAuthor(CurrentBook.AuthorInfo);
                    frm.ShowDialog();
                }
            }

        }
        /// <summary>
        /// KeyPreview is set in the designer, so Escape closes the form even when a child control
        /// has focus.
        /// </summary>
        private void FrmBookList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void tpAllBook_btnRefreshBookPic_Click(object sender, EventArgs e)
        {
            ReloadBookImage();
        }

        /// <summary>
        /// Shows the wait picture and hides the refresh button, then fetches the cover on a new
        /// thread. The thread is stored so ShowCurrentBookInformation can abort it.
        /// </summary>
        private void ReloadBookImage()
        {
            tpAllBook_WaitPicBox.Visible = true;
            tpAllBook_btnRefreshBookPic.Visible = false;
            _loadBookPicThr = new Thread(LoadBookImage);
            _loadBookPicThr.IsBackground = true;//بسیار مهم چون در غیر اینصورت پیکتی بوکس خالی می ماند
            _loadBookPicThr.Start();
        }


        /// <summary>
        /// Runs in two passes. On the worker thread it downloads the cover and saves it under the
        /// site ID, then invokes itself. On the UI thread it hides the wait picture and loads the
        /// saved image for CurrentBook. Any exception in the worker pass is swallowed and no UI
        /// pass follows, so the wait picture stays visible.
        /// </summary>
        private void LoadBookImage()
        {
            if (InvokeRequired)
            {
                try
                {
                    // The book is read once, so a book selected meanwhile does not get this cover.
                    Book book = CurrentBook;
                    string directUrl = Tools.GetFilesAddressOnWeb(UrlAddress.WebSiteAddress() + book.DownloadLink_Image);
                    ImageOnWeb.SaveBookImage(ImageOnWeb.GetImageFromWeb(directUrl), book.Book_SiteID.ToString());
                    Invoke(new ThreadStart(LoadBookImage));
                }
                catch { }
            }
            else
            {
                tpAllBook_WaitPicBox.Visible = false;
                this.CurrentBook.BookImage = Book.GetBookImage(CurrentBook.Book_SiteID.ToString());
                tpAllBook_BookPicBox.Image = CurrentBook.BookImage;
            }
        }

        private void tpAllBook_BookPicBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turning the timer off and on again restarts its countdown.
        /// </summary>
        private void tpAllBook_cmbSearchKey_TextChanged(object sender, EventArgs e)
        {
            SearchTimer.Enabled = false;
            SearchTimer.Enabled = true;
        }

        /// <summary>
        /// Runs once per pause in typing and clears the shown book first. Empty text rebuilds the
        /// full list. Text that parses as an int searches by book code. Any other text runs a word
        /// search with the same letter replacement used on the node text. Each branch disables the
        /// timer so it does not fire again.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            SetCurrentBook_Null();
            if (tpAllBook_txtSearch.Text.Trim() == "")
            {
                SearchTimer.Enabled = false;
                RefreshBookList();
            }
            else
            {
                int searchKey;
                // "123" and "-5" both parse and go to the code search, "12a" does not, and a
                // number too large for int, such as "99999999999", fails to parse and goes to the
                // word search.
                if (int.TryParse(tpAllBook_txtSearch.Text.Trim(), out searchKey))
                {
                    SearchTimer.Enabled = false;

                    resultNode = new List<STreeNode>();
                    GetSearchResult_BookCode(treeListOrginalNode, tpAllBook_txtSearch.Text.Trim());
                    // Clearing the selection first keeps the tree from selecting another node, and
                    // showing its book, while the nodes are replaced.
                    tpAllBook_tvLists.SelectedNode = null;
                    tpAllBook_tvLists.Nodes.Clear();
                    tpAllBook_tvLists.Nodes.AddRange((TreeNode[])resultNode.ToArray());
                }
                else
                {
                    // The checked books belong to the tree being replaced, so they are dropped.
                    selectedTreeNodes.Clear();
                    SearchKey(tpAllBook_txtSearch.Text.Replace("ی", "ي"), SearchMode.AllWords);
                    SearchTimer.Enabled = false;
                }
            }
        }

        private void tpAllBook_rdoAllWords_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives the loaded document a fixed background, and gives every p and span element the
        /// program font at 18px, justified, with right-to-left direction.
        /// </summary>
        private void tpAllBook_webAbstract_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser webAbstract = sender as WebBrowser;
            webAbstract.Document.BackColor = Color.FromArgb(253, 254, 218);

            foreach (HtmlElement singleElement in webAbstract.Document.GetElementsByTagName("p"))
            {
                string attrib = ("font-family:" + Registery.ProgramFont.Name + ";font-size:18px; text-align: justify;text-justify: inter-word;");
                singleElement.Style = attrib;
                singleElement.SetAttribute("dir", "RTL");
            }
            foreach (HtmlElement singleElement in webAbstract.Document.GetElementsByTagName("span"))
            {
                singleElement.Style = "font-family:" + Registery.ProgramFont.Name + ";font-size:18px;text-align: justify;text-justify: inter-word;";
                singleElement.SetAttribute("dir", "RTL");
            }
        }

        /// <summary>
        /// Checks each top-level node; AfterCheck passes the state down, so every book in the tree
        /// ends up in selectedTreeNodes.
        /// </summary>
        private void selectAllSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode n in tpAllBook_tvLists.Nodes)
            {
                n.Checked = true;
            }
        }

        private void deselectAllSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeNode n in tpAllBook_tvLists.Nodes)
            {
                n.Checked = false;
            }
        }

        /// <summary>
        /// Ignored with no book or while a download runs. A local PDF opens at once; otherwise the
        /// PDF is downloaded and opened when the download succeeds.
        /// </summary>
        private void btnPdfVersion_Click(object sender, EventArgs e)
        {
            if (CurrentBook == null) return;
            if (Downloading) return;
            if (_currentBook.AvailablePdf)
            {
                ShowCurrentBook_PDF();
            }
            else
            {
                _showPdfBookAfterDownload = true;
                DownloadCurrentBook_PdfVersion();
            }
        }

        private void tpAllBook_btnTextVersion_Click(object sender, EventArgs e)
        {
            if (CurrentBook == null) return;
            if (CurrentBook == null) return;
            if (Downloading) return;
            // The flag is set before the branch, so the text opens whether it is already local or
            // downloaded first.
            _showTextBookAfterDownload = true;
            if (_currentBook.AvailableBookText)
            {
                ShowCurrentBook_Text();
            }
            else
            {
                DownloadCurrentBook_TextVersion();
            }
        }

        /// <summary>
        /// Moves the progress bar on the UI thread; any exception, including one from Invoke, is
        /// ignored.
        /// </summary>
        private void downloadBook_OnChangeDownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new DownloadProgressChangedEventHandler(downloadBook_OnChangeDownloadProgress), sender, e);
                }
                else
                {
                    this.prgsBarDownloadBook.Value = e.ProgressPercentage;
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters: Downloading is cleared, the availability is recorded, the controls are
        /// restored and the panel is redrawn, and only then does the reader open if asked.
        /// </summary>
        private void OnSuccessDownload_PDFVersion()
        {
            if (InvokeRequired)
                Invoke(new ThreadStart(OnSuccessDownload_PDFVersion));
            else
            {
                Downloading = false;
                OnSuccessBookDownload(BookVersion.Pdf);
                SuccessDownloadPostOperation();
                if (_showPdfBookAfterDownload)
                {
                    ShowCurrentBook_PDF();
                }
            }
        }

        /// <summary>
        /// Same sequence as the PDF handler, for the text version and its own open flag.
        /// </summary>
        private void OnSuccessDownload_TextVersion()
        {
            if (InvokeRequired)
                Invoke(new ThreadStart(OnSuccessDownload_TextVersion));
            else
            {
                Downloading = false;
                OnSuccessBookDownload(BookVersion.Text);
                SuccessDownloadPostOperation();
                if (_showTextBookAfterDownload)
                {
                    ShowCurrentBook_Text();
                }
            }
        }

        /// <summary>
        /// Asks the running download to stop and restores the controls at once, without waiting for
        /// the failure callback. The button is shown only by PreDownloadOperation, after a Download
        /// object exists.
        /// </summary>
        private void btnCancelDownlod_Click(object sender, EventArgs e)
        {
            downloadBook.Cancel();
            FaildDownloadPostOperation();
        }

        /// <summary>
        /// Places the menu with its right edge on the button's right edge and its top on the
        /// button's bottom.
        /// </summary>
        private void tpAllBook_btnBookControls_Click(object sender, EventArgs e)
        {
            if (CurrentBook == null) return;
            if (Downloading) return;
            if (_currentBook != null)
            {
                contextMenuStripBook.Show(tpAllBook_btnBookControls.PointToScreen(new Point(0, 0)).X - contextMenuStripBook.Width + tpAllBook_btnBookControls.Width,
                    tpAllBook_btnBookControls.PointToScreen(new Point(0, 0)).Y + tpAllBook_btnBookControls.Height);
            }

        }

        /// <summary>
        /// Recomputes the items each time the menu opens, so they always match the current book.
        /// </summary>
        private void contextMenuStripBook_Opening(object sender, CancelEventArgs e)
        {
            ShowAppropriateBookMenuItem();
        }

        /// <summary>
        /// Starts from every item visible and disabled, then enables by state. If only the text is
        /// local and the site has a text version, the PDF branch enables "download both", and
        /// DownloadBothBookThreadStart then fetches only the PDF. Exactly one of the two favourite
        /// items stays visible, and delete is enabled when any version is local.
        /// </summary>
        private void ShowAppropriateBookMenuItem()
        {
            ShowBookMenuAllItem();

            if (_currentBook.AvailableBookText)
            {
                tpAllBook_tsmiShowTextBook.Enabled = true;
                tpAllBook_tsmiSaveTextBook.Enabled = true;
            }
            else
            {
                if (_currentBook.TextAvailableOnSite)
                    tpAllBook_tsmiDownloadTextBook.Enabled = tpAllBook_tsmiDownloadBoth.Visible = true;
                else
                    tpAllBook_tsmiDownloadTextBook.Visible = tpAllBook_tsmiDownloadBoth.Visible = false;
            }

            if (_currentBook.AvailablePdf)
            {
                tpAllBook_tsmiShowPdfBook.Enabled = true;
                tpAllBook_tsmiSavePdfBook.Enabled = true;
            }
            else
            {
                tpAllBook_tsmiDownloadPdfBook.Enabled = true;
                if (_currentBook.TextAvailableOnSite)//book has text version
                {
                    tpAllBook_tsmiDownloadBoth.Enabled = true;
                }
                else
                {
                    tpAllBook_tsmiDownloadBoth.Visible = false;
                }
            }

            if (!_currentBook.Favorite)
            {
                tpAllBook_tsmiAddToFavorite.Enabled = true;
                tpAllBook_tsmiRemoveFromFavorite.Visible = false;
            }
            else
            {
                tpAllBook_tsmiRemoveFromFavorite.Enabled = true;
                tpAllBook_tsmiAddToFavorite.Visible = false;
            }

            if (_currentBook.AvailableBookText || _currentBook.AvailablePdf)
                tpAllBook_tsmiDeleteBook.Enabled = true;
        }

        /// <summary>
        /// Only menu items are touched; separators keep their state.
        /// </summary>
        private void ShowBookMenuAllItem()
        {
            foreach (object o in contextMenuStripBook.Items)
            {
                if (o is ToolStripMenuItem)
                {
                    (o as ToolStripMenuItem).Visible = true;
                    (o as ToolStripMenuItem).Enabled = false;
                }
            }
        }

        /// <summary>
        /// Ignored during a download; the menu is placed with its right edge on the button's right
        /// edge and its top below the button.
        /// </summary>
        private void tpAllBook_btnListMode_Click(object sender, EventArgs e)
        {
            if (Downloading) return;
            contextMenuStripShowMode.Show(tpAllBook_btnListMode.PointToScreen(new Point(0, 0)).X - contextMenuStripShowMode.Width + tpAllBook_btnListMode.Width,
                    tpAllBook_btnListMode.PointToScreen(new Point(0, 0)).Y + tpAllBook_btnListMode.Height);
        }

        private void tpAllBook_tsmiShowTextBook_Click(object sender, EventArgs e)
        {
            ShowCurrentBook_Text();
        }

        /// <summary>
        /// If the text file exists, an already open reader for it is brought forward through the
        /// main form, or a new reader opens as a child of this form's MDI parent. If the file is
        /// missing, a warning (texts 169 and 170) is shown and the text version is marked
        /// unavailable.
        /// </summary>
        private void ShowCurrentBook_Text()
        {
            if (Book.CheckForExistBookTextFile(_currentBook.Book_SiteID))
            {
                if (OpenBooks.OpenTextBooks_SiteIDs.Contains(_currentBook.Book_SiteID))
                {
                    Program.MainForm.ShowOpenBook(BookVersion.Text, _currentBook.Book_SiteID);
                }
                else
                {
                    FrmShowTextBook frmTextbook = new FrmShowTextBook(
                            BookText.LoadBook(_currentBook.Book_SiteID.ToString()), CurrentBook);

                    frmTextbook.MdiParent = this.ParentForm;
                    frmTextbook.Show();
                }
            }
            else
            {
                FrmMessage message = new FrmMessage(Languages.GetTextByCode(169),false, 500, Languages.GetTextByCode(170), MessageIcon.Warning);
                message.ShowDialog();
                SetCurrentBookUnavailable(BookVersion.Text);
            }
        }

        private void tpAllBook_tsmiShowPdfBook_Click(object sender, EventArgs e)
        {
            ShowCurrentBook_PDF();
        }

        /// <summary>
        /// Same as the text path. The PDF reader gets the book reloaded from the store and the
        /// local PDF path.
        /// </summary>
        private void ShowCurrentBook_PDF()
        {
            if (Book.CheckForExistBookPdfFile(_currentBook.Book_SiteID))
            {
                if (OpenBooks.OpenPdfBooks_SiteIDs.Contains(_currentBook.Book_SiteID))
                {
                    Program.MainForm.ShowOpenBook(BookVersion.Pdf, _currentBook.Book_SiteID);
                }
                else
                {
                    FrmShowPdfBook frmReader = new FrmShowPdfBook(
                            Book.GetBook(_currentBook.Book_SiteID.ToString()),
                             Book.GetBookAddress_PDF_Local(_currentBook.Book_SiteID));
                    frmReader.MdiParent = this.ParentForm;
                    frmReader.Show();
                }
            }
            else
            {
                FrmMessage message = new FrmMessage(Languages.GetTextByCode(169), false, 500, Languages.GetTextByCode(170), MessageIcon.Warning);
                message.ShowDialog();
                SetCurrentBookUnavailable(BookVersion.Pdf);
            }
        }

        /// <summary>
        /// The store is updated first, then the icon uses the unavailable or available version of
        /// the not-favourite image. The in-memory flag is toggled, which turns it false because
        /// this item is visible only for favourites.
        /// </summary>
        private void tpAllBook_tsmiRemoveFromFavorite_Click(object sender, EventArgs e)
        {
            CurrentBook.UpdateFavorite(false);
            int imageIndex = CurrentBook.AvailableBookText || CurrentBook.AvailablePdf ? (int)BookImage.Ava_UnFaved : (int)BookImage.UnAv_UnFaved;
            _currentNode.ImageIndex = imageIndex;
            _currentNode.SelectedImageIndex = imageIndex;
            _currentNode.StateImageIndex = imageIndex;
            CurrentBook.Favorite = !CurrentBook.Favorite;
            Data.LoadBookThreadStart();
        }

        /// <summary>
        /// Mirror of the removal: the favourite icon is chosen by availability, and the toggle
        /// turns the flag true because this item is visible only for books that are not favourites.
        /// </summary>
        private void tpAllBook_tsmiAddToFavorite_Click(object sender, EventArgs e)
        {
            CurrentBook.UpdateFavorite(true);
            int imageIndex = CurrentBook.AvailableBookText || CurrentBook.AvailablePdf ? (int)BookImage.Ava_Faved : (int)BookImage.UnAv_Faved;
            _currentNode.ImageIndex = imageIndex;
            _currentNode.SelectedImageIndex = imageIndex;
            _currentNode.StateImageIndex = imageIndex;
            CurrentBook.Favorite = !CurrentBook.Favorite;

            Data.LoadBookThreadStart();
        }

        /// <summary>
        /// After confirmation an open PDF reader is closed, the files are deleted and both versions
        /// are marked unavailable. If either step throws, an error message (texts 165 and 166) is
        /// shown.
        /// </summary>
        private void tpAllBook_tsmiDeleteBook_Click(object sender, EventArgs e)
        {
            DialogResult result2 = new FrmMessage(Languages.GetTextByCode(163), true, 600, Languages.GetTextByCode(164), MessageIcon.Question).ShowDialog();
            if (result2 == DialogResult.OK)
            {
                Form frmExist = CheckOpenPdfBook(CurrentBook.Book_SiteID.ToString());
                if (frmExist != null) frmExist.Close();
                try
                {
                    Book.DeleteBook(CurrentBook.Book_SiteID.ToString());
                    SetCurrentBookUnavailable(BookVersion.Both);
                }
                catch
                {
                    FrmMessage message = new FrmMessage(Languages.GetTextByCode(165), false, 600, Languages.GetTextByCode(166),MessageIcon.Error);
                    message.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The existence check also marks the PDF unavailable when its file is gone. The suggested
        /// name is the book name with illegal characters removed. A cancelled dialog or an empty
        /// name skips the copy, and an existing target file is overwritten.
        /// </summary>
        private void tpAllBook_tsmiSavePdfBook_Click(object sender, EventArgs e)
        {
            if (CheckExistCurrentBookFile_Pdf())
            {
                SaveFileDialog saveBook = new SaveFileDialog();
                saveBook.Filter = "PDF Files|*.pdf";
                saveBook.FileName = Tools.EliminateFileNameFromIllegalChar(CurrentBook.BookName);
                if (saveBook.ShowDialog() != DialogResult.Cancel && saveBook.FileName != "")
                {
                    string currentBook_path = Book.GetBookDirectory() + CurrentBook.Book_SiteID.ToString();
                    File.Copy(currentBook_path, saveBook.FileName, true);
                }
            }
        }

        /// <summary>
        /// A download from the menu does not open the reader afterwards.
        /// </summary>
        private void tpAllBook_tsmiDownloadTextBook_Click(object sender, EventArgs e)
        {
            _showTextBookAfterDownload = false;
            DownloadCurrentBook_TextVersion();
        }

        private void tpAllBook_tsmiDownloadPdfBook_Click(object sender, EventArgs e)
        {
            _showPdfBookAfterDownload = false;
            DownloadCurrentBook_PdfVersion();
        }

        /// <summary>
        /// The order matters: a new Download replaces the old one, so no earlier handlers stay
        /// attached. PreDownloadOperation resets that object's cancel flag, so it must run after
        /// the object is created. All handlers are attached before DownloadBookFile starts.
        /// </summary>
        private void DownloadCurrentBook_TextVersion()
        {
            Downloading = true;
            downloadBook = new Download();
            PreDownloadOperation();
            // The text link is built from the site ID, while the PDF link below comes from the
            // book's stored PDF link.
            string downLink = UrlAddress.BookContent(CurrentBook.Book_SiteID);

            downloadBook.OnChangeDownloadProgress
               += new DownloadProgressChangedEventHandler(downloadBook_OnChangeDownloadProgress);
            downloadBook.OnCompleteDownloadOperation += new Download.OnCompleteDownload(OnSuccessDownload_TextVersion);
            downloadBook.OnFaildDownloadOperation += new Download.OnFailDownloadOperation(downloadBook_OnFaildDownloadOperation);
            downloadBook.DownloadBookFile(downLink, CurrentBook, BookVersion.Text);
        }

        private void DownloadCurrentBook_PdfVersion()
        {
            Downloading = true;
            downloadBook = new Download();
            PreDownloadOperation();
            string downLink = UrlAddress.GetDownloadBookAddress(CurrentBook.DownloadLink_PDF);

            downloadBook.OnChangeDownloadProgress
               += new DownloadProgressChangedEventHandler(downloadBook_OnChangeDownloadProgress);
            downloadBook.OnCompleteDownloadOperation += new Download.OnCompleteDownload(OnSuccessDownload_PDFVersion);
            downloadBook.OnFaildDownloadOperation += new Download.OnFailDownloadOperation(downloadBook_OnFaildDownloadOperation);
            downloadBook.DownloadBookFile(downLink, CurrentBook, BookVersion.Pdf);
        }

        /// <summary>
        /// Acts only on a real mode change. The menu item's text code goes to the button so it is
        /// translated again with the program language. The mode is set after the list is built, and
        /// the book and the search text are then cleared.
        /// </summary>
        private void tpAllBook_tsmiBookName_Click(object sender, EventArgs e)
        {
            if (CurrentShowBookListMode != ShowBookListMode.ByBookName) //اگر مد فعلی لیست و مد انتخاب شده متفاوت باشند فقط شرط
            {
                tpAllBook_btnListMode.TextCode=(sender as SToolStripMenuItem).TextCode;
                SelectShowMode(sender);
                ShowBookList_ByBookName();
                CurrentShowBookListMode = ShowBookListMode.ByBookName;
                SetCurrentBook_Null();
                ResetSearchText();
            }
        }

        private void tpAllBook_tsmiAuthorName_Click(object sender, EventArgs e)
        {
            if (CurrentShowBookListMode != ShowBookListMode.ByAuthorName) //اگر مد فعلی لیست و مد انتخاب شده متفاوت باشند فقط شرط
            {
                tpAllBook_btnListMode.TextCode = (sender as SToolStripMenuItem).TextCode;
                SelectShowMode(sender);
                ShowBookList_ByAuthorName();
                CurrentShowBookListMode = ShowBookListMode.ByAuthorName;
                SetCurrentBook_Null();
                ResetSearchText();
            }
        }

        /// <summary>
        /// The subject view is built by ShowBookSubjects, which also clears the book and the
        /// search; pending messages are then processed.
        /// </summary>
        private void tpAllBook_tsmiBookSubject_Click(object sender, EventArgs e)
        {
            if (CurrentShowBookListMode != ShowBookListMode.BySubject) //اگر مد فعلی لیست و مد انتخاب شده متفاوت باشند فقط شرط
            {
                tpAllBook_btnListMode.TextCode = (sender as SToolStripMenuItem).TextCode;
                SelectShowMode(sender);
                ShowBookSubjects();
                CurrentShowBookListMode = ShowBookListMode.BySubject;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Public so code outside the form can rebuild the subject view; it leaves
        /// CurrentShowBookListMode as it is.
        /// </summary>
        public void ShowBookSubjects()
        {
            ShowBookList_ByBookSubject();
            SetCurrentBook_Null();
            ResetSearchText();
        }

        /// <summary>
        /// The setter hides the version buttons and clears the panel. Dropping the node reference
        /// means the next AfterSelect has no earlier node to un-highlight.
        /// </summary>
        private void SetCurrentBook_Null()
        {
            CurrentBook = null;
            _currentNode = null;
        }

        /// <summary>
        /// Emptying the text raises TextChanged, which starts the timer, so the timer is turned off
        /// afterwards to cancel that search.
        /// </summary>
        private void ResetSearchText()
        {
            tpAllBook_txtSearch.Text ="";
            SearchTimer.Enabled = false;
        }

        /// <summary>
        /// Shows the progress bar and the cancel button, clears the cancel flag and sets the bar to
        /// 0. The download button becomes a cancel button (text 159, Tag "Cancel", image 1), and
        /// the list area is disabled so the current book cannot change during the download.
        /// </summary>
        private void PreDownloadOperation()
        {
            if (this.InvokeRequired)
                //مهم خطای نداشتن دسترسی به کنترل هنگام دانلود کتاب در این متد
                this.Invoke(new ThreadStart(PreDownloadOperation));
            else
            {
                prgsBarDownloadBook.Visible = true;
                btnCancelDownlod.Visible = true;

                downloadBook.CANCEL_FLAG = false;
                prgsBarDownloadBook.Value = 0;
                tpAllBook_btnDownloadBook.Text = Languages.GetTextByCode(159);
                tpAllBook_btnDownloadBook.Tag = "Cancel";
                tpAllBook_btnDownloadBook.ImageIndex = 1;

                tpAllBook_grp1.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the flag, restores the controls, then shows a modal warning (texts 180 and 179)
        /// owned by this form.
        /// </summary>
        private void downloadBook_OnFaildDownloadOperation()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(downloadBook_OnFaildDownloadOperation));
            }
            else
            {
                Downloading = false;
                FaildDownloadPostOperation();
                FrmMessage message = new FrmMessage(Languages.GetTextByCode(180), false, 600, Languages.GetTextByCode(179), MessageIcon.Warning);
                message.ShowDialog(this);
            }
        }

        /// <summary>
        /// Un-highlights every mode item, highlights the chosen one in sky blue and copies its
        /// image and text onto the list-mode button.
        /// </summary>
        private void SelectShowMode(object sender)
        {
            contextMenuStripShowMode_ClearItemsBackcolor();
            tpAllBook_btnListMode.Image = (sender as ToolStripMenuItem).Image;
            tpAllBook_btnListMode.Text = (sender as ToolStripMenuItem).Text;
            (sender as ToolStripMenuItem).BackColor = Color.SkyBlue;
        }

        /// <summary>
        /// مد ها پسزمینه آیتمهای منو را پاک می کند آیتم برجسته
        /// </summary>
        private void contextMenuStripShowMode_ClearItemsBackcolor()
        {
            // Each item gets the menu's own background colour, which removes the sky-blue mark set
            // by SelectShowMode.
            foreach (object o in contextMenuStripShowMode.Items)
            {
                if (o is ToolStripMenuItem)
                    (o as ToolStripMenuItem).BackColor = contextMenuStripShowMode.BackColor;
            }
        }

        /// <summary>
        /// Runs on a background thread. Copying the array copies node references only, so the saved
        /// copy shares node objects with the tree; the searches clone nodes before adding them to
        /// the results.
        /// </summary>
        private void MakeOrginalList(object orginalList)
        {
            STreeNode[] list = (orginalList as STreeNode[]);
            treeListOrginalNode = new STreeNode[list.Length];
            list.CopyTo(treeListOrginalNode, 0);
        }
        #region Load
        //ordered
        private void ShowBookList_ByBookName()
        {
            try
            {
                // Clearing the selection before the nodes are removed keeps the tree from
                // selecting, and showing, another book during the clear.
                tpAllBook_tvLists.SelectedNode = null;
                tpAllBook_tvLists.Nodes.Clear();
                STreeNode[] nodeArray = DataList.GetBookList(BookSortMode.ByName, GetShowListModel(), false);
                tpAllBook_tvLists.Nodes.AddRange((TreeNode[])nodeArray);

                // The copy for searching is made on a background thread; until it finishes,
                // treeListOrginalNode still holds the previous copy. Any exception in the build is
                // swallowed and leaves whatever the tree held at that point.
                Thread thrOrginalList = new Thread(MakeOrginalList);
                thrOrginalList.IsBackground = true;
                thrOrginalList.Start(nodeArray);
            }
            catch { }
        }

        //ordered
        private void ShowBookList_ByAuthorName()
        {
            // Set for the whole build and cleared afterwards, even when the build throws, because
            // the catch swallows the exception.
            FormLoadingDataOrChangingInteface = true;
            try
            {
                tpAllBook_tvLists.SelectedNode = null;
                tpAllBook_tvLists.Nodes.Clear();
                STreeNode[] nodeArray = DataList.GetBookList(BookSortMode.ByAuthor, GetShowListModel(), false);
                tpAllBook_tvLists.Nodes.AddRange((TreeNode[])nodeArray);

                Thread thrOrginalList = new Thread(MakeOrginalList);
                thrOrginalList.IsBackground = true;
                thrOrginalList.Start(nodeArray);
            }
            catch { }
            FormLoadingDataOrChangingInteface = false;
        }

        //ordered
        private void ShowBookList_ByBookSubject()
        {
            // Same guard as the author list.
            FormLoadingDataOrChangingInteface = true;
            try
            {
                tpAllBook_tvLists.SelectedNode = null;
                tpAllBook_tvLists.Nodes.Clear();
                STreeNode[] nodeArray = DataList.GetBookList(BookSortMode.BySubject, GetShowListModel(), false);
                tpAllBook_tvLists.Nodes.AddRange((TreeNode[])nodeArray);

                Thread thrOrginalList = new Thread(MakeOrginalList);
                thrOrginalList.IsBackground = true;
                thrOrginalList.Start(nodeArray);
            }
            catch { }
            FormLoadingDataOrChangingInteface = false;
        }

        #endregion

        /// <summary>
        /// During a download the key passes through unchanged. Otherwise a character with code 1740
        /// is replaced with the character literal, so the box holds the form that SearchTimer_Tick
        /// then rewrites.
        /// </summary>
        private void tpAllBook_txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Downloading) return;
            if (e.KeyChar == 1740)
            {
                e.KeyChar = 'ی';
            }
        }

        /// <summary>
        /// Each keystroke restarts the 500 ms timer, so typing three letters 200 ms apart runs one
        /// search, 500 ms after the last letter.
        /// </summary>
        private void tpAllBook_txtSearch_TextChanged(object sender, EventArgs e)
        {
            SearchTimer.Enabled = false;
            SearchTimer.Enabled = true;
        }

        private void tpAllBook_tvLists_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs DownloadBothBookThreadStart on a background thread; its download setup re-invokes
        /// onto the UI thread through PreDownloadOperation.
        /// </summary>
        private void DownloadBothBook()
        {
            Thread thr = new Thread(DownloadBothBookThreadStart);
            thr.IsBackground = true;
            thr.Start();

        }

        /// <summary>
        /// When neither version is local, the text is downloaded first with handlers that start the
        /// PDF next. Otherwise each missing version is downloaded on its own, so with the text
        /// local and the PDF missing only DownloadCurrentBook_PdfVersion runs. When both are local,
        /// nothing happens.
        /// </summary>
        private void DownloadBothBookThreadStart()
        {
            if (!_currentBook.AvailableBookText && !_currentBook.AvailablePdf)
            {
                Downloading = true;
                downloadBook = new Download();
                PreDownloadOperation();
                string downLink = UrlAddress.BookContent(CurrentBook.Book_SiteID);

                downloadBook.OnChangeDownloadProgress += new DownloadProgressChangedEventHandler(downloadBook_OnChangeDownloadProgress);
                downloadBook.OnCompleteDownloadOperation += new Download.OnCompleteDownload(OnSuccessDownload_TextVersion_ForBothFile);
                downloadBook.OnFaildDownloadOperation += new Download.OnFailDownloadOperation(downloadBook_OnFaildDownloadOperation_ForBothFile);
                downloadBook.DownloadBookFile(downLink, CurrentBook, BookVersion.Text);
            }
            else
            {
                if (!_currentBook.AvailableBookText)
                {
                    DownloadCurrentBook_TextVersion();
                }
                if (!_currentBook.AvailablePdf)
                {
                    DownloadCurrentBook_PdfVersion();
                }
            }
        }

        /// <summary>
        /// If the text fails and the PDF is still missing, the failure is reported first (controls
        /// restored, modal warning), then the PDF download starts.
        /// </summary>
        private void downloadBook_OnFaildDownloadOperation_ForBothFile()
        {
            if (!_currentBook.AvailablePdf)
            {
                downloadBook_OnFaildDownloadOperation();
                DownloadCurrentBook_PdfVersion();
            }
        }

        /// <summary>
        /// The text success is recorded first; its open flag was cleared by the menu handler, so no
        /// reader opens. The PDF download starts afterwards.
        /// </summary>
        private void OnSuccessDownload_TextVersion_ForBothFile()
        {
            if (!_currentBook.AvailablePdf)
            {
                OnSuccessDownload_TextVersion();
                DownloadCurrentBook_PdfVersion();
            }
        }

        /// <summary>
        /// Clears both open flags so neither version opens after downloading, then starts the chain
        /// on the UI thread.
        /// </summary>
        private void tpAllBook_tsmiDownloadBoth_Click(object sender, EventArgs e)
        {
            _showTextBookAfterDownload = false;
            _showPdfBookAfterDownload = false;
            DownloadBothBookThreadStart();
        }

        /// <summary>
        /// The input layout changes on entering the search box and switches back when focus leaves
        /// it.
        /// </summary>
        private void tpAllBook_txtSearch_Enter(object sender, EventArgs e)
        {
            Tools.SwitchToPersianKeyboard();
        }

        private void tpAllBook_txtSearch_Leave(object sender, EventArgs e)
        {
            Tools.SwitchToLatinKeyboard();
        }

        /// <summary>
        /// Does nothing when the text file is missing. Otherwise the text is loaded and written as
        /// RTF under the book name plus ".rtf".
        /// </summary>
        private void tpAllBook_tsmiSaveTextBook_Click(object sender, EventArgs e)
        {

            if (Book.CheckForExistBookTextFile(_currentBook.Book_SiteID))
            {
                BookText bookText = BookText.LoadBook(_currentBook.Book_SiteID.ToString());

                SaveFileDialog saveBook = new SaveFileDialog();
                saveBook.Filter = "Rich Text Format files|*.rtf";
                saveBook.FileName = bookText.BookName+".rtf";
                if (saveBook.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    File.WriteAllText(saveBook.FileName, bookText.GetRtf());
                }
            }
        }

        /// <summary>
        /// Places the menu with its right edge on the button's right edge and its top below the
        /// button.
        /// </summary>
        private void tpAllBook_btnSelectedBookLanguage_Click(object sender, EventArgs e)
        {
            contextMenuStripLanguage.Show(tpAllBook_btnSelectedBookLanguage.PointToScreen(new Point(0, 0)).X - contextMenuStripLanguage.Width + tpAllBook_btnSelectedBookLanguage.Width,
            tpAllBook_btnSelectedBookLanguage.PointToScreen(new Point(0, 0)).Y + tpAllBook_btnSelectedBookLanguage.Height);
        }

        /// <summary>
        /// Clears the book and the search text and unchecks every language item, then checks the
        /// clicked one. Its Tag is stored as the filter, for example "ar", with "All" stored as
        /// lowercase "all" to match CheckedLastSelectedBookLanguage. The data is then reloaded, the
        /// button updated and the list rebuilt in the current mode.
        /// </summary>
        private void Tsmi_FilterLanguage_Click(object sender, EventArgs e)
        {
            SetCurrentBook_Null();
            tpAllBook_btnSelectedBookLanguage.TextCode= (sender as SToolStripMenuItem).TextCode;
            ResetSearchText();
            PreChangeLanguage();
            foreach (object o in contextMenuStripLanguage.Items)
            {
                if (o is ToolStripMenuItem)
                {
                    if (o == sender)
                    {
                        ToolStripMenuItem tsmi = (o as ToolStripMenuItem);
                        tsmi.Checked = true;
                        if (tsmi.Tag.ToString() != "All")
                            Registery.BookLanguageFilter = tsmi.Tag.ToString();
                        else
                            Registery.BookLanguageFilter = "all";
                        Data.LoadBooks();
                        Set_btnSelectedBookLanguage_ImageAndText();
                        RefreshBookList();
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// قبل از تغییر زبان نمایش کتاب منوها پاک می شوند و متن جستجو پاک می شود
        /// </summary>
        private void PreChangeLanguage()
        {
            tpAllBook_txtSearch.Text = "";
            SearchTimer.Enabled = false;
            ClearAllLanguageMenuItem();
        }

        /// <summary>
        /// همه موردها غیرفعال می شوند
        /// </summary>
        private void ClearAllLanguageMenuItem()
        {
            // Unchecks every item and resets its background, which removes both the check of a
            // single language and the sky-blue marks of a multi-language choice.
            foreach (object o in contextMenuStripLanguage.Items)
            {
                if (o is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmi = o as ToolStripMenuItem;
                    tsmi.Checked = false;
                    tsmi.BackColor = Color.White;
                }
            }
        }

        private void tpAllBook_tsmiLngMultiLanguage_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current filter; when the user does not confirm a choice,
            // the filter and the menu are left unchanged.
            FrmSelectBookLanguage frmSelLang = new FrmSelectBookLanguage(Registery.BookLanguageFilter);
            frmSelLang.ShowDialog();
            if (frmSelLang.IsSelectedLanguage)
            {
                Registery.BookLanguageFilter = frmSelLang.SelectedLanguage;
                // The list keeps its mode; CheckedLastSelectedBookLanguage sets the by-name mode.
                ShowBookListMode mode = CurrentShowBookListMode;
                CheckedLastSelectedBookLanguage();
                CurrentShowBookListMode = mode;
                Data.LoadBooks();
                RefreshBookList();
                // The book selected above came from the old list; as with one language, none is shown.
                SetCurrentBook_Null();
            }
        }

        private void FrmBookList_Shown(object sender, EventArgs e)
        {
            // From here on, changing the availability combo box rebuilds the list.
            FormLoadingDataOrChangingInteface = false;
        }

        /// <summary>
        /// A left double-click on the book that is already selected opens its text when that is
        /// local, otherwise its PDF when that is local; with neither local nothing happens.
        /// </summary>
        private void tpAllBook_tvLists_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && (e.Node as STreeNode).NodeType == STreeNodeType.Book)
            {
                if (CurrentBook!=null && e.Node==tpAllBook_tvLists.SelectedNode)
                {
                    if (CurrentBook.AvailableBookText) ShowCurrentBook_Text();
                    else if (CurrentBook.AvailablePdf) ShowCurrentBook_PDF();
                }
            }
        }
    }
}
