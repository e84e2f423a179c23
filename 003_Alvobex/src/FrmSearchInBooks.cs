/*
 * Collects a search key, a match mode, a case option and a book scope, then runs a Search whose
 * events come from the search thread and are passed to the UI thread through ShowOnForm. Each
 * result is kept in _results under its unique identifier and shown as a grid row, whose place
 * column comes from the book's section index. Opening a row looks the result up again by that
 * identifier and hands it to a text viewer. _search marks the one live search: starting another,
 * pressing Stop or closing the form stops it, and queued updates from an older search are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Searches the text of the books (an MDI child). The results are listed as they are found,
    /// and a result opens its book at the match.
    /// </summary>
    public class FrmSearchInBooks : BaseForm
    {
        public TextBox txtKey;
        private SLabel lblKey;
        private SButton btnSearch;
        private SButton btnStop;
        private SGroupBox grpMode;
        private SRadioButton rdoStrict;
        private SRadioButton rdoOneWord;
        private SRadioButton rdoAllWords;
        private SCheckBox chkMatchCase;
        private SGroupBox grpScope;
        private SRadioButton rdoAllBooks;
        private SRadioButton rdoSelectedBooks;
        private SButton btnSelectBooks;
        private SLabel lblSelectedBooks;
        private Panel pnlTop;
        private Panel pnlBottom;
        private SLabel lblStatus;
        private SButton btnOpen;
        private DataGridView dgvResults;
        private SDataGridViewTextBoxColumn clmBook;
        private SDataGridViewTextBoxColumn clmPlace;
        private SDataGridViewTextBoxColumn clmText;

        /// <summary>
        /// The search whose events may still change the form, or null when none runs; ShowOnForm
        /// compares each callback's search with it by reference.
        /// </summary>
        private Search _search = null;
        /// <summary>
        /// Results by identifier, for OpenResult to find from a row; a result with an identifier
        /// already held replaces the stored entry, while the grid gets another row.
        /// </summary>
        private Dictionary<int, SearchResult> _results = new Dictionary<int, SearchResult>();
        /// <summary>
        /// The last book GetPlace loaded, so results from the same book in a row don't load it
        /// again; it is replaced when the site ID changes.
        /// </summary>
        private BookText _placeBook = null;
        /// <summary>
        /// Stays false until the selection dialog has been shown once, and until then the
        /// selected-books label stays empty.
        /// </summary>
        private bool _booksChosen = false;

        /// <summary>
        /// Called after a language or font change.
        /// </summary>
        public void SetControlsTextAndFont()
        {
            SetControlsTextAndFont(this);
            ShowSelectedBooksCount();
        }

        public FrmSearchInBooks()
        {
            InitializeComponent();
            // Here ShowSelectedBooksCount returns at once, because _booksChosen is still false.
            SetControlsTextAndFont();
        }

        private void FrmSearchInBooks_Load(object sender, EventArgs e)
        {
            OpenForms.RegisterOpenForm(this);
        }

        private void FrmSearchInBooks_FormClosing(object sender, FormClosingEventArgs e)
        {
            OpenForms.RemoveOpenForm(this);
            // Stopping the thread and clearing _search means callbacks already queued find a
            // different _search and do nothing.
            if (_search != null)
                _search.StopSearch();
            _search = null;
        }

        /// <summary>
        /// The site IDs of the books to search: the books ticked in FrmSelectBookForSearch, or every
        /// book whose text is downloaded.
        /// </summary>
        private List<string> GetBooksForSearch()
        {
            List<string> books = new List<string>();
            if (rdoSelectedBooks.Checked)
            {
                // The position in Books_Checked is used as the site ID, so if entries 3 and 7 are
                // true the list is "3" and "7".
                for (int i = 0; i < DataList.Books_Checked.Length; i++)
                    if (DataList.Books_Checked[i])
                        books.Add(i.ToString());
            }
            else
            {
                foreach (DataRow row in Data.GetAllAvaialableTextBooks().Rows)
                    books.Add(row["Book_SiteID"].ToString());
            }
            return books;
        }

        /// <summary>
        /// DataList sizes its arrays from the books loaded when it is first used, so it is not
        /// touched before the user chooses books.
        /// </summary>
        private void ShowSelectedBooksCount()
        {
            if (!_booksChosen)
                return;
            int count = 0;
            foreach (bool isChecked in DataList.Books_Checked)
                if (isChecked)
                    count++;
            // With four books ticked the label reads "4" followed by the text for code 1483.
            lblSelectedBooks.Text = count + " " + Languages.GetTextByCode(1483);
        }

        private void btnSelectBooks_Click(object sender, EventArgs e)
        {
            // The dialog's result isn't checked, so closing it in any way still switches the scope
            // to the selected books.
            new FrmSelectBookForSearch().ShowDialog();
            _booksChosen = true;
            ShowSelectedBooksCount();
            rdoSelectedBooks.Checked = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            List<string> books = GetBooksForSearch();
            // An empty key shows message 1481 and an empty book list shows 1482; either way a
            // search already running goes on untouched.
            if (key == "" || books.Count == 0)
            {
                new FrmMessage(Languages.GetTextByCode(key == "" ? 1481 : 1482), false, 500,
                    Languages.GetTextByCode((int)LabelCodes.Search), MessageIcon.Warning).ShowDialog();
                return;
            }
            // The old search is stopped before the grid and _results are cleared, so the new
            // results start from an empty list.
            if (_search != null)
                _search.StopSearch();
            dgvResults.Rows.Clear();
            _results.Clear();

            // Strict and one-word map to their modes, and anything else (the all-words button)
            // gives MustContainsAllWord.
            BookSearchMode mode = rdoStrict.Checked ? BookSearchMode.Strict
                : rdoOneWord.Checked ? BookSearchMode.JustOneWord : BookSearchMode.MustContainsAllWord;
            // The lambdas capture this local, and that is what ShowOnForm compares with _search
            // when the queued action runs.
            Search search = new Search(key, mode, SearchPart.All, chkMatchCase.Checked, books);
            // The search thread raises these; each is handed to the UI thread and dropped once
            // another search has taken this one's place.
            search.OnBookStartSearch += bookName => ShowOnForm(search, () => lblStatus.Text = Languages.GetTextByCode(1478) + " " + bookName);
            search.OnAddResult += result => ShowOnForm(search, () => AddResultRow(result));
            search.OnFinishSearch += () => ShowOnForm(search, SearchFinished);
            _search = search;
            // The book and section searches report to the current search.
            Search.CurrentSearch = search;
            // SearchFinished switches these two buttons back when the search ends or is stopped.
            btnSearch.Enabled = false;
            btnStop.Enabled = true;
            search.StartSearch();
        }

        /// <summary>
        /// BeginInvoke queues the action without waiting, and the check against _search runs on the
        /// UI thread when the action runs, so a callback queued before Stop or a new search is
        /// skipped.
        /// </summary>
        private void ShowOnForm(Search search, Action action)
        {
            try
            {
                BeginInvoke(new Action(() =>
                {
                    if (search == _search)
                        action();
                }));
            }
            catch (InvalidOperationException)
            {
                // The form was closed while the search ran.
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (_search != null)
                _search.StopSearch();
            // SearchFinished is called directly here, because once _search is null the stopped
            // search's own finish callback is dropped.
            SearchFinished();
            _search = null;
        }

        private void SearchFinished()
        {
            btnSearch.Enabled = true;
            btnStop.Enabled = false;
            // The count is the rows in the grid, meaning the results that reached the UI before
            // the search finished or was stopped.
            lblStatus.Text = Languages.GetTextByCode(1479) + " " + dgvResults.Rows.Count;
        }

        private void AddResultRow(SearchResult result)
        {
            AlvobexDataGridViewRow row = new AlvobexDataGridViewRow();
            row.CreateCells(dgvResults, result.BookName, GetPlace(result),
                result.containsText.Replace("\r", " ").Replace("\n", " "));
            // The row carries the site ID and the identifier that OpenResult uses to find the
            // viewer and the result.
            row.Book_SiteID = result.Book_SiteID;
            row.ResultUniqueIdentifier = result.ResultUniaueIdentifier;
            _results[result.ResultUniaueIdentifier] = result;
            dgvResults.Rows.Add(row);
        }

        /// <summary>
        /// The section (and chapter) that holds the match. Match positions count from the section
        /// start plus one, so a section holds every position above its start.
        /// </summary>
        private string GetPlace(SearchResult result)
        {
            try
            {
                // If LoadBook throws, the place cell is left empty and _placeBook keeps the book
                // it held before.
                if (_placeBook == null || _placeBook.Book_SiteID != result.Book_SiteID)
                    _placeBook = BookText.LoadBook(result.Book_SiteID);
            }
            catch
            {
                return "";
            }
            string place = "";
            // The last section or chapter that starts before the match wins. With sections
            // starting at 0 and 500 and a chapter of the second at 650, a match at 700 gives
            // "second / chapter" and a match at 600 gives just "second".
            foreach (BookIndex section in _placeBook.BookIndexes)
            {
                if (section.Index_StartIndex < result.Founded_StartIndex)
                    place = section.IndexName;
                foreach (BookIndex chapter in section.Indexes)
                    if (chapter.Index_StartIndex < result.Founded_StartIndex)
                        place = section.IndexName + " / " + chapter.IndexName;
            }
            return place;
        }

        private void dgvResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row come with index -1 and are ignored.
            if (e.RowIndex >= 0)
                OpenResult(dgvResults.Rows[e.RowIndex] as AlvobexDataGridViewRow);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dgvResults.CurrentRow != null)
                OpenResult(dgvResults.CurrentRow as AlvobexDataGridViewRow);
        }

        /// <summary>
        /// Brings the book's open text viewer forward, or opens one, and shows the match in it.
        /// </summary>
        private void OpenResult(AlvobexDataGridViewRow row)
        {
            SearchResult result = _results[row.ResultUniqueIdentifier];
            FrmShowTextBook frm = null;
            // If several viewers show this book, the last one in Application.OpenForms is used.
            foreach (Form openForm in Application.OpenForms)
                if (openForm is FrmShowTextBook && (openForm as FrmShowTextBook).CurrentBookText.Book_SiteID == row.Book_SiteID)
                    frm = openForm as FrmShowTextBook;
            if (frm == null)
            {
                // A new viewer becomes a child of this form's MDI parent.
                frm = new FrmShowTextBook(BookText.LoadBook(row.Book_SiteID), Book.GetBook(row.Book_SiteID));
                frm.MdiParent = MdiParent;
                frm.Show();
            }
            frm.Activate();
            frm.ShowSearchResult(result);
        }

        /// <summary>
        /// rdoStrict and rdoAllBooks start checked, and btnStop starts disabled until a search
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtKey = new TextBox();
            this.lblKey = new SLabel();
            this.btnSearch = new SButton();
            this.btnStop = new SButton();
            this.grpMode = new SGroupBox();
            this.rdoStrict = new SRadioButton();
            this.rdoOneWord = new SRadioButton();
            this.rdoAllWords = new SRadioButton();
            this.chkMatchCase = new SCheckBox();
            this.grpScope = new SGroupBox();
            this.rdoAllBooks = new SRadioButton();
            this.rdoSelectedBooks = new SRadioButton();
            this.btnSelectBooks = new SButton();
            this.lblSelectedBooks = new SLabel();
            this.pnlTop = new Panel();
            this.pnlBottom = new Panel();
            this.lblStatus = new SLabel();
            this.btnOpen = new SButton();
            this.dgvResults = new DataGridView();
            this.clmBook = new SDataGridViewTextBoxColumn();
            this.clmPlace = new SDataGridViewTextBoxColumn();
            this.clmText = new SDataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblKey.Location = new Point(760, 14);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new Size(128, 28);
            this.lblKey.TextCode = 1465;
            // 
            // txtKey
            // 
            this.txtKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKey.Location = new Point(260, 14);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(494, 27);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(136, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(118, 36);
            this.btnSearch.TextCode = (int)LabelCodes.Search;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new Point(12, 10);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(118, 36);
            this.btnStop.TextCode = 1466;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // grpMode
            // 
            this.grpMode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.grpMode.Controls.Add(this.rdoStrict);
            this.grpMode.Controls.Add(this.rdoOneWord);
            this.grpMode.Controls.Add(this.rdoAllWords);
            this.grpMode.Controls.Add(this.chkMatchCase);
            this.grpMode.Location = new Point(468, 54);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new Size(420, 100);
            this.grpMode.TextCode = 1467;
            this.rdoStrict.Checked = true;
            this.rdoStrict.Location = new Point(212, 26);
            this.rdoStrict.Name = "rdoStrict";
            this.rdoStrict.Size = new Size(200, 30);
            this.rdoStrict.TextCode = 1468;
            this.rdoOneWord.Location = new Point(212, 62);
            this.rdoOneWord.Name = "rdoOneWord";
            this.rdoOneWord.Size = new Size(200, 30);
            this.rdoOneWord.TextCode = 1469;
            this.rdoAllWords.Location = new Point(8, 26);
            this.rdoAllWords.Name = "rdoAllWords";
            this.rdoAllWords.Size = new Size(200, 30);
            this.rdoAllWords.TextCode = 1470;
            this.chkMatchCase.Location = new Point(8, 62);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new Size(200, 30);
            this.chkMatchCase.TextCode = 1471;
            // 
            // grpScope
            // 
            this.grpScope.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.grpScope.Controls.Add(this.rdoAllBooks);
            this.grpScope.Controls.Add(this.rdoSelectedBooks);
            this.grpScope.Controls.Add(this.btnSelectBooks);
            this.grpScope.Controls.Add(this.lblSelectedBooks);
            this.grpScope.Location = new Point(12, 54);
            this.grpScope.Name = "grpScope";
            this.grpScope.Size = new Size(448, 100);
            this.grpScope.TextCode = 761;
            this.rdoAllBooks.Checked = true;
            this.rdoAllBooks.Location = new Point(150, 26);
            this.rdoAllBooks.Name = "rdoAllBooks";
            this.rdoAllBooks.Size = new Size(290, 30);
            this.rdoAllBooks.TextCode = 1472;
            this.rdoSelectedBooks.Location = new Point(150, 62);
            this.rdoSelectedBooks.Name = "rdoSelectedBooks";
            this.rdoSelectedBooks.Size = new Size(290, 30);
            this.rdoSelectedBooks.TextCode = 1473;
            this.btnSelectBooks.Location = new Point(8, 22);
            this.btnSelectBooks.Name = "btnSelectBooks";
            this.btnSelectBooks.Size = new Size(136, 36);
            this.btnSelectBooks.TextCode = 1474;
            this.btnSelectBooks.Click += new EventHandler(this.btnSelectBooks_Click);
            this.lblSelectedBooks.Location = new Point(8, 62);
            this.lblSelectedBooks.Name = "lblSelectedBooks";
            this.lblSelectedBooks.Size = new Size(136, 30);
            this.lblSelectedBooks.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlTop
            // 
            // The size comes before the children, whose anchors keep their distance to its edges.
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(900, 162);
            this.pnlTop.Controls.Add(this.lblKey);
            this.pnlTop.Controls.Add(this.txtKey);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnStop);
            this.pnlTop.Controls.Add(this.grpMode);
            this.pnlTop.Controls.Add(this.grpScope);
            // 
            // pnlBottom
            // 
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = ContentAlignment.MiddleRight;
            this.btnOpen.Dock = DockStyle.Left;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(184, 40);
            this.btnOpen.TextCode = 1480;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.pnlBottom.Controls.Add(this.lblStatus);
            this.pnlBottom.Controls.Add(this.btnOpen);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new Padding(8, 2, 8, 2);
            this.pnlBottom.Size = new Size(900, 44);
            // 
            // dgvResults
            // 
            this.clmBook.Name = "clmBook";
            this.clmBook.TextCode = 1475;
            this.clmBook.Width = 180;
            this.clmPlace.Name = "clmPlace";
            this.clmPlace.TextCode = 1476;
            this.clmPlace.Width = 200;
            this.clmText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.clmText.Name = "clmText";
            this.clmText.TextCode = 1477;
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = false;
            this.dgvResults.BackgroundColor = Color.White;
            this.dgvResults.Columns.AddRange(new DataGridViewColumn[] { this.clmBook, this.clmPlace, this.clmText });
            this.dgvResults.Dock = DockStyle.Fill;
            this.dgvResults.MultiSelect = false;
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.ReadOnly = true;
            this.dgvResults.RowHeadersVisible = false;
            this.dgvResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvResults.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvResults_CellDoubleClick);
            // 
            // FrmSearchInBooks
            // 
            this.AcceptButton = this.btnSearch;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.dgvResults);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize = new Size(916, 400);
            this.Name = "FrmSearchInBooks";
            this.RightToLeft = RightToLeft.Yes;
            this.TextCode = 16;
            this.Load += new EventHandler(this.FrmSearchInBooks_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmSearchInBooks_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
