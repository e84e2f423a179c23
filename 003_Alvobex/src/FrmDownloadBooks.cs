/*
 * Lets the user choose, for each book among the given tree nodes, a text and a PDF download, then
 * downloads the ticked items one at a time. On load a background thread turns the nodes into grid
 * rows, with cell tags marking which cells may be ticked. A running count of ticked, downloadable
 * cells enables or disables the start button. The start button switches a one-second timer on. On
 * each tick, if nothing is in progress, the timer picks the next ticked cell and starts a worker
 * thread with a fresh downloader, while another thread blinks that cell. The downloader's events
 * are marshalled back to the UI thread, where SetPreDownloadLayuotToRow updates the row and clears
 * _downloading so the next tick can go on; downloadIndex, _downloadingVersion, _downloadingBook
 * and _currentDownloadNode are the state these threads share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using Alvobex.Properties;
using System.Drawing;

namespace Alvobex
{
    public partial class FrmDownloadBooks : FormWithMessageAndMultiLanguageSet
    {
        //===========================================================
        List<TreeNode> _booksNodes;
        /// <summary>
        /// Counts finished downloads; a non-zero value makes FormClosing reload the book data.
        /// </summary>
        int _successDownloadCount = 0;
        /// <summary>
        /// Rows built off the UI thread and added to the grid in one AddRange once all nodes are
        /// processed.
        /// </summary>
        List<DataGridViewRow> _gridViewDownloadRows;
        //===========================================================
        Thread _thrDownloadBooks;
        /// <summary>
        /// Tree node of the row being downloaded, set by the timer and recoloured in the success
        /// branch of SetPreDownloadLayuotToRow.
        /// </summary>
        TreeNode _currentDownloadNode = null;
        Book _downloadingBook = null;

        /// <summary>
        /// Counts ticked "free" cells, not books: a book whose text and PDF are both downloadable
        /// and ticked adds 2.
        /// </summary>
        int _numberOfDownloadableBooks = 0;
        /// <summary>
        /// Last enabled state pushed to the start button, so the setter only calls Invoke when the
        /// state actually changes.
        /// </summary>
        bool _enableDownloadButton = false;

        /// <summary>
        /// Thread that blinks the active cell; it is started on "pre" and aborted on success, error
        /// or cancel.
        /// </summary>
        Thread _coloringCellThread;

        #region Book For Update Section
        private List<Book> booksForUpdate = new List<Book>();
        #endregion

        #region downloading variables
        /// <summary>
        /// Grid row index of the current download, read by the worker thread, the blink thread and
        /// the event handlers.
        /// </summary>
        int downloadIndex = 0;
        /// <summary>
        /// True from the tick that starts a download until success, error or cancel clears it;
        /// while it is set the timer does nothing.
        /// </summary>
        bool _downloading = false;
        /// <summary>
        /// Set as a side effect of GetStartIndex: Text for column 2, Pdf for column 3.
        /// </summary>
        BookVersion _downloadingVersion = BookVersion.Pdf;
        /// <summary>
        /// Replaced by a new instance before each download, so the event handlers added in
        /// DownloadCurrentBook_* attach only once per instance.
        /// </summary>
        Download _downloader = new Download();
        #endregion

        #region Cell colors
        /// <summary>
        /// Same green used for already-installed cells; the blink alternates between this colour
        /// and white.
        /// </summary>
        Color _colorCell1 = Color.FromArgb(220, 250, 210);
        Color _colorCell2 = Color.White;
        /// <summary>
        /// Toggled after every blink step to choose the next colour.
        /// </summary>
        bool _color1Sets = false;
        #endregion

        /// <summary>
        /// Header text codes are assigned before SetControlsTextAndFont so the grid headers get
        /// their translated text along with the other controls.
        /// </summary>
        public FrmDownloadBooks(List<TreeNode> booksNodes)
        {
            InitializeComponent();
            #region Set DataGridViewHeader Texts
            dgvClumRowNumber.TextCode = 222;
            dgvClumBookName.TextCode = 223;
            dgvClum3.TextCode = 224;
            dgvClum4.TextCode = 225;
            #endregion
            SetControlsTextAndFont(this);
            _booksNodes = booksNodes;
        }

        /// <summary>
        /// Shows the preparing panel and builds the rows on a background thread, so a long node
        /// list does not freeze the window.
        /// </summary>
        private void FrmDownloadRemoveBooks_Load(object sender, EventArgs e)
        {
            pnlPreparingData.Visible = true;
            // The maximum counts every node, including those that are not books, while the bar
            // only advances for books, so it can stop short of full before the panel is hidden.
            prgsPreparingdata.Maximum = _booksNodes.Count;
            try
            {
                Thread thrAddBooks = new Thread(AddBookToList);
                thrAddBooks.IsBackground = true;
                thrAddBooks.Start();
            }
            catch { }
        }


        #region Properties
        /// <summary>
        /// Setting this property keeps the start button in step with the count: zero disables it,
        /// and any other value enables it if it was off.
        /// </summary>
        private int NumberOfDownloadableBooks
        {
            get { return this._numberOfDownloadableBooks; }
            set
            {
                this._numberOfDownloadableBooks = value;
                if (this._numberOfDownloadableBooks == 0)
                {
                    this._enableDownloadButton = false;
                    SetDownloadButtonEnability();
                }
                else
                {
                    // Skips the cross-thread Invoke when the button is already enabled, since this
                    // setter runs once per free cell while the rows are built.
                    if (!this._enableDownloadButton)
                    {
                        this._enableDownloadButton = true;
                        SetDownloadButtonEnability();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Re-enters itself on the UI thread through Invoke when called from a worker thread, then
        /// applies the cached flag.
        /// </summary>
        void SetDownloadButtonEnability()
        {
            if (this.InvokeRequired) this.Invoke(new ThreadStart(SetDownloadButtonEnability));
            else btnStartDownload.Enabled = _enableDownloadButton;
        }

        #region Add Records To DataGrid
        /// <summary>
        /// Runs on a background thread: builds one row per book node, decides which of the text
        /// (cell 2) and PDF (cell 3) cells are selectable, and then hands all rows to the UI thread
        /// at once.
        /// </summary>
        void AddBookToList()
        {
            _gridViewDownloadRows = new List<DataGridViewRow>();
            DataGridViewCellStyle cellFreezStyle = new DataGridViewCellStyle();
            cellFreezStyle.BackColor = Color.FromArgb(220, 220, 220);
            DataGridViewCellStyle cellInstallStyle = new DataGridViewCellStyle();
            cellInstallStyle.BackColor = Color.FromArgb(220, 250, 210);

            // The number grows before a non-book node is skipped, so numbering can have gaps:
            // nodes book, folder, book give rows 1 and 3.
            int rowNumber = 0;
            foreach (TreeNode node in _booksNodes)
            {
                rowNumber++;
                //=========================
                DataGridViewRow gridRow = new DataGridViewRow();
                gridRow.Cells.AddRange(new DataGridViewCell[] { new DataGridViewTextBoxCell(),
                                                                new DataGridViewTextBoxCell(),
                                                                new DataGridViewCheckBoxCell(),
                                                                new DataGridViewCheckBoxCell()});

                Book book = GetBookFromNode(node);
                if (book == null) continue;

                gridRow.Cells[0].ValueType = typeof(int);
                gridRow.Cells[0].Value = rowNumber;
                gridRow.Cells[1].Value = book.BookName;

                // Both cells start ticked and "free"; the checks below change them to "freeze",
                // which stops clicks, header toggles and GetStartIndex from touching them.
                gridRow.Cells[2].Value = true;
                gridRow.Cells[2].Tag = "free";
                gridRow.Cells[3].Value = true;
                gridRow.Cells[3].Tag = "free";

                #region if book file exist in site PC or book exist in .db file
                // A PDF that is already available locally is frozen, unticked and shown in green.
                if (book.AvailablePdf)
                {
                    gridRow.Cells[3].Tag = "freeze";
                    gridRow.Cells[3].Value = false;
                    gridRow.Cells[3].Style = cellInstallStyle;
                }
                #endregion

                #region when book file doesn't exist on site PC
                // Text missing on the site is frozen in grey, and the text branch of
                // StartBookDownload repeats this check.
                if (!book.TextAvailableOnSite)
                {
                    gridRow.Cells[2].Tag = "freeze";
                    gridRow.Cells[2].Value = false;
                    gridRow.Cells[2].Style = cellFreezStyle;
                }
                #endregion

                // Local text overrides the grey style with green, because this check runs after
                // the site check.
                if (book.AvailableBookText)
                {
                    gridRow.Cells[2].Tag = "freeze";
                    gridRow.Cells[2].Value = false;
                    gridRow.Cells[2].Style = cellInstallStyle;
                }

                #region Set NumberOfDownloadableBooks Property
                // Counts the free cells of this row; a row with both cells free adds 2.
                if (gridRow.Cells[2].Tag.ToString() == "free") NumberOfDownloadableBooks++;
                if (gridRow.Cells[3].Tag.ToString() == "free") NumberOfDownloadableBooks++;
                #endregion

                // The node rides on the row so the timer can recover the book and the success
                // branch can update the tree node.
                gridRow.Tag = node;
                gridRow.Height = 32;
                this._gridViewDownloadRows.Add(gridRow);

                ChangePreparingProgressbarValue();
            }
            //=======================================

            //---- Add rows ----
            AddRowToDataGridView();
        }

        /// <summary>
        /// Adds every prepared row on the UI thread in one call, clears the default selection and
        /// hides the preparing panel.
        /// </summary>
        void AddRowToDataGridView()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(AddRowToDataGridView));
            }
            else
            {
                dgvDownloadList.Rows.AddRange(_gridViewDownloadRows.ToArray());
                DeselectGridView();
                pnlPreparingData.Visible = false;
            }
        }
        /// <summary>
        /// Called from the builder thread once per book row; Invoke waits for the UI thread to
        /// finish the increment.
        /// </summary>
        void ChangePreparingProgressbarValue()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(ChangePreparingProgressbarValue));
            }
            else
            {
                prgsPreparingdata.Value++;
            }
        }
        #endregion

        /// <summary>
        /// Returns null for nodes that are not of book type; otherwise the book is looked up by the
        /// node's site id.
        /// </summary>
        Book GetBookFromNode(TreeNode node)
        {
            if (!((STreeNode)node).NodeType.Equals(STreeNodeType.Book)) return null;

            Book book = Book.GetBook(((STreeNode)node).BookSiteID);
            return book;
        }

        #region Download Process
        /// <summary>
        /// The button's Tag holds the mode: "Download" starts the timer and switches to cancel
        /// mode, and any other value cancels and stops the timer.
        /// </summary>
        private void btnStartDownload_Click(object sender, EventArgs e)
        {
            if (btnStartDownload.Tag.ToString() == "Download")
            {
                SetDownloadingStyle();
                downloadTimer.Enabled = true;
            }
            else
            {
                SetToPreDownloadStyle();
                downloadTimer.Enabled = false;
            }
        }
        void EnableDownloadSButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(EnableDownloadSButton));
            }
            else
            {
                btnStartDownload.Enabled = true;
            }
        }

        /// <summary>
        /// Fires every 1000 ms while enabled; it starts a download only when none is running, so
        /// the next item begins up to a second after the previous one ends.
        /// </summary>
        private void downloadTimer_Tick(object sender, EventArgs e)
        {
            if (!_downloading)
            {
                downloadIndex = GetStartIndex();
                // -1 means no ticked free cell is left, so the run ends and the button returns to
                // download mode.
                if (downloadIndex == -1)
                {
                    downloadTimer.Enabled = false;
                    SetToPreDownloadStyle();
                }
                else
                {
                    _downloading = true;
                    _currentDownloadNode = dgvDownloadList.Rows[downloadIndex].Tag as TreeNode;
                    _downloadingBook = GetBookFromNode(_currentDownloadNode);

                    DisplayDownloadingRow();
                    DeselectGridView();

                    // Aborts any worker left from the previous download before the fresh
                    // downloader and thread are created.
                    AbortDownloadThread();
                    _downloader = new Download();
                    _thrDownloadBooks = new Thread(StartBookDownload);
                    _thrDownloadBooks.IsBackground = true;
                    _thrDownloadBooks.Start();
                }
            }
        }
        /// <summary>
        /// Scrolls only when the row is off screen, so it puts the active row at the top.
        /// </summary>
        void DisplayDownloadingRow()
        {
            if (!dgvDownloadList.Rows[downloadIndex].Displayed)
                dgvDownloadList.FirstDisplayedScrollingRowIndex = downloadIndex;
        }
        void DeselectGridView()
        {
            if (dgvDownloadList.SelectedRows.Count > 0)
            {
                dgvDownloadList.SelectedRows[0].Selected = false;
            }
        }
        /// <summary>
        /// Scans rows top to bottom and, in each row, checks text before PDF. Example: if row 0 has
        /// frozen text and a ticked free PDF, it returns 0 with Pdf. Cells finished successfully
        /// become "freeze" and failed cells are unticked, so both are skipped on later scans, while
        /// a cancelled cell stays free and ticked and is picked again.
        /// </summary>
        int GetStartIndex()
        {
            foreach (DataGridViewRow row in dgvDownloadList.Rows)
            {
                if (row.Cells[2].Tag.ToString() == "free" && (bool)row.Cells[2].Value)
                {
                    _downloadingVersion = BookVersion.Text;
                    return row.Index;
                }
                if (row.Cells[3].Tag.ToString() == "free" && (bool)row.Cells[3].Value)
                {
                    _downloadingVersion = BookVersion.Pdf;
                    return row.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Download mode: the button becomes a cancel button, and closing is disabled while items
        /// download.
        /// </summary>
        void SetDownloadingStyle()
        {
            btnStartDownload.Text = Languages.GetTextByCode(228);
            btnStartDownload.Tag = "Cancel";
            btnStartDownload.Image = Resources.StopDownload;
            btnClose.Enabled = false;
        }
        /// <summary>
        /// Also runs at the natural end of a run; it signals the downloader, aborts the worker, and
        /// marks the row cancelled only if a download was still in progress.
        /// </summary>
        void SetToPreDownloadStyle()
        {
            btnStartDownload.Text = Languages.GetTextByCode(226); //"دانلود کتاب ها";
            btnStartDownload.Tag = "Download";
            btnClose.Enabled = true;
            btnStartDownload.Image = Resources.StartDownload;
            progressBarDownload.Value = 0;
            _downloader.CANCEL_FLAG = true;
            _downloader.Cancel();
            AbortDownloadThread();
            // The "cancel" branch clears _downloading, so a restarted timer can pick the same cell
            // again.
            if (_downloading) SetPreDownloadLayuotToRow(downloadIndex, "cancel", _downloadingVersion);
        }

        /// <summary>
        /// Each step has its own try, so a failed abort still lets Cancel run; both errors are
        /// ignored.
        /// </summary>
        void AbortDownloadThread()
        {
            try
            {
                if (_thrDownloadBooks != null) _thrDownloadBooks.Abort();
            }
            catch { }
            try
            {
                _downloader.Cancel();
            }
            catch { }
        }

        /// <summary>
        /// Runs on the worker thread: it marks the row as "pre" through the UI thread and then
        /// starts the download for the version chosen by GetStartIndex.
        /// </summary>
        void StartBookDownload()
        {
            #region Download Pdf File
            if (_downloadingVersion == BookVersion.Pdf)
            {
                SetPreDownloadLayuotToRow(downloadIndex, "pre", _downloadingVersion);
                // Sleep(0) only yields the rest of the time slice before the download call.
                Thread.Sleep(0);
                DownloadCurrentBook_PDF();
            }
            #endregion
            #region Download Book Text
            else if (_downloadingVersion == BookVersion.Text)
            {
                if (_downloadingBook.TextAvailableOnSite)
                {
                    SetPreDownloadLayuotToRow(downloadIndex, "pre", _downloadingVersion);
                    Thread.Sleep(0);
                    DownloadCurrentBook_Text();
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds the PDF address from the book's PDF link, attaches the three handlers to the
        /// current downloader and starts the download.
        /// </summary>
        void DownloadCurrentBook_PDF()
        {
            string downloadLink = UrlAddress.GetDownloadBookAddress(_downloadingBook.DownloadLink_PDF);
            _downloader.OnCompleteDownloadOperation += new Download.OnCompleteDownload(_downloader_OnCompleteDownloadOperation);
            _downloader.OnFaildDownloadOperation += new Download.OnFailDownloadOperation(_downloader_OnFaildDownloadOperation);
            _downloader.OnChangeDownloadProgress += new DownloadProgressChangedEventHandler(_downloader_OnChangeDownloadProgress);
            _downloader.DownloadBookFile(downloadLink, _downloadingBook, BookVersion.Pdf);
        }
        /// <summary>
        /// Same as the PDF path, but the address comes from the book's site id.
        /// </summary>
        void DownloadCurrentBook_Text()
        {
            string downloadTextLink = UrlAddress.BookContent(_downloadingBook.Book_SiteID);
            _downloader.OnCompleteDownloadOperation += new Download.OnCompleteDownload(_downloader_OnCompleteDownloadOperation);
            _downloader.OnFaildDownloadOperation += new Download.OnFailDownloadOperation(_downloader_OnFaildDownloadOperation);
            _downloader.OnChangeDownloadProgress += new DownloadProgressChangedEventHandler(_downloader_OnChangeDownloadProgress);
            _downloader.DownloadBookFile(downloadTextLink, _downloadingBook, BookVersion.Text);
        }



        /// <summary>
        /// Re-invokes itself on the UI thread with the same arguments.
        /// </summary>
        void _downloader_OnChangeDownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DownloadProgressChangedEventHandler(_downloader_OnChangeDownloadProgress), new object[] { sender, e });
                }
                else
                {
                    // A ProgressBar throws when the value lies outside its range, and the
                    // surrounding catch drops such updates.
                    progressBarDownload.Value = e.ProgressPercentage;
                }
            }
            catch { }
        }

        /// <summary>
        /// Marshals to the UI thread and marks the current cell as failed.
        /// </summary>
        void _downloader_OnFaildDownloadOperation()
        {
            if (this.InvokeRequired) this.Invoke(new ThreadStart(_downloader_OnFaildDownloadOperation));
            else
            {
                // deselect book in listview (dgvDownloadList)
                // ===========================================
                SetPreDownloadLayuotToRow(downloadIndex, "error", _downloadingVersion);

            }
        }

        /// <summary>
        /// Marshals to the UI thread, records the new availability of the downloaded version with
        /// the server time, and marks the cell as done.
        /// </summary>
        void _downloader_OnCompleteDownloadOperation()
        {
            if (this.InvokeRequired) this.Invoke(new ThreadStart(_downloader_OnCompleteDownloadOperation));
            else
            {
                // This count decides whether closing the form reloads the books.
                _successDownloadCount++;
                DateTime? dt = Tools.CurrentDateTime;
                if (_downloadingVersion == BookVersion.Pdf)
                {
                    Book.UpdateBookPdfAvailability(true, _downloadingBook.Book_SiteID, Time.CurrentServerDateTime);
                }
                else if (_downloadingVersion == BookVersion.Text)
                {
                    Book.UpdateBookTextAvailability(true, _downloadingBook.Book_SiteID, Time.CurrentServerDateTime);
                }

                // uncheck selected book and decrease downloadable counter
                SetPreDownloadLayuotToRow(downloadIndex, "success", _downloadingVersion);
            }
        }

        /// <summary>
        /// Status is one of "pre", "success", "error" or "cancel"; any other string does nothing.
        /// </summary>
        private delegate void SetPreDownloadLayuotToRow_delegate(int rowIndex, string status, BookVersion bookVersion); //"success", "error", "pre", "cancel"
        void SetPreDownloadLayuotToRow(int rowIndex, string status, BookVersion bookVersion)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new FrmDownloadBooks.SetPreDownloadLayuotToRow_delegate(this.SetPreDownloadLayuotToRow),
                    new object[] { rowIndex, status, bookVersion });
            }
            else
            {
                // Every branch except "pre" stops the blink thread, restores the row colours,
                // hides the bar and clears _downloading, which lets the timer start the next item.
                switch (status)
                {
                    // Starts blinking the active cell, highlights the number and name cells in
                    // blue and shows the progress bar.
                    case "pre": //--------------------
                        StartSetCellDownloadingStyleThread();
                        dgvDownloadList.Rows[rowIndex].Cells[0].Style.BackColor = Color.LightSkyBlue;
                        dgvDownloadList.Rows[rowIndex].Cells[1].Style.BackColor = Color.LightSkyBlue;
                        progressBarDownload.Visible = true;
                        break;
                    case "success": //--------------------
                        StopSetCellDownloadingStyleThread();
                        ResetCurrentRowCellColor(rowIndex);
                        // Success and error lower the count, which disables the start button once it
                        // reaches zero.
                        NumberOfDownloadableBooks--;
                        progressBarDownload.Visible = false;
                        progressBarDownload.Value = 0;
                        // The completed cell is frozen in green but keeps its tick; the freeze tag
                        // alone keeps GetStartIndex from choosing it again.
                        if (bookVersion == BookVersion.Pdf)
                        {
                            dgvDownloadList.Rows[rowIndex].Cells[3].Tag = "freeze";
                            dgvDownloadList.Rows[rowIndex].Cells[3].Style.BackColor = Color.FromArgb(220, 250, 210);
                        }
                        if (bookVersion == BookVersion.Text)
                        {
                            dgvDownloadList.Rows[rowIndex].Cells[2].Tag = "freeze";
                            dgvDownloadList.Rows[rowIndex].Cells[2].Style.BackColor = Color.FromArgb(220, 250, 210);
                        }

                        #region Recolor Book Node
                        // Image index 7 becomes 5 and any other becomes 1 for all three image
                        // properties, and the node is unticked.
                        int imageIndex = (_currentDownloadNode.ImageIndex == 7 ? 5 : 1);
                        _currentDownloadNode.ImageIndex = imageIndex;
                        _currentDownloadNode.SelectedImageIndex = imageIndex;
                        _currentDownloadNode.StateImageIndex = imageIndex;
                        _currentDownloadNode.Checked = false;
                        #endregion

                        _downloading = false;
                        break;
                    // The failed cell is tinted red and unticked but stays "free", so the user can
                    // tick it again to retry.
                    case "error": //--------------------
                        StopSetCellDownloadingStyleThread();
                        ResetCurrentRowCellColor(rowIndex);
                        // The cell is unticked below, so the count drops as for a click.
                        NumberOfDownloadableBooks--;
                        progressBarDownload.Visible = false;
                        progressBarDownload.Value = 0;
                        if (bookVersion == BookVersion.Pdf)
                        {
                            dgvDownloadList.Rows[rowIndex].Cells[3].Style.BackColor = Color.FromArgb(250, 205, 205);
                            dgvDownloadList.Rows[rowIndex].Cells[3].Value = false;
                        }
                        if (bookVersion == BookVersion.Text)
                        {
                            dgvDownloadList.Rows[rowIndex].Cells[2].Style.BackColor = Color.FromArgb(250, 205, 205);
                            dgvDownloadList.Rows[rowIndex].Cells[2].Value = false;
                        }
                        _downloading = false;
                        break;
                    // Cancel keeps the cell free and ticked and leaves the count unchanged; it
                    // only removes the blink colour by copying the fifth cell's back colour.
                    case "cancel": //--------------------
                        StopSetCellDownloadingStyleThread();
                        ResetCurrentRowCellColor(rowIndex);
                        progressBarDownload.Visible = false;
                        progressBarDownload.Value = 0;
                        // Flag is true only for a free text cell; a frozen cell keeps its green or
                        // grey.
                        bool flag = false;
                        if (bookVersion == BookVersion.Text)
                        {
                            flag = dgvDownloadList.Rows[rowIndex].Cells[2].Tag.ToString() == "free";
                        }//if te book is downloadable
                        if (flag)
                        {
                            dgvDownloadList.Rows[rowIndex].Cells[2].Style.BackColor = dgvDownloadList.Rows[rowIndex].Cells[4].Style.BackColor;
                        }
                        if (bookVersion == BookVersion.Pdf && dgvDownloadList.Rows[rowIndex].Cells[3].Tag.ToString() == "free")
                        {
                            dgvDownloadList.Rows[rowIndex].Cells[3].Style.BackColor = dgvDownloadList.Rows[rowIndex].Cells[4].Style.BackColor;
                        }
                        _downloading = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Copies the fifth cell's back colour onto the number and name cells to undo the blue
        /// "pre" highlight; -1 is ignored.
        /// </summary>
        void ResetCurrentRowCellColor(int rowIndex)
        {
            if (rowIndex > -1)
            {
                dgvDownloadList.Rows[rowIndex].Cells[0].Style.BackColor = dgvDownloadList.Rows[rowIndex].Cells[4].Style.BackColor;
                dgvDownloadList.Rows[rowIndex].Cells[1].Style.BackColor = dgvDownloadList.Rows[rowIndex].Cells[4].Style.BackColor;
            }
        }

        /// <summary>
        /// A new blink thread is made for each download; its background flag keeps it from holding
        /// the process open.
        /// </summary>
        void StartSetCellDownloadingStyleThread()
        {
            _coloringCellThread = new Thread(SetCellDownloadingStyle);
            _coloringCellThread.IsBackground = true;
            _coloringCellThread.Start();
        }
        void StopSetCellDownloadingStyleThread()
        {
            try
            {
                _coloringCellThread.Abort();
            }
            catch { }
        }

        /// <summary>
        /// Loops until the thread is aborted, flipping the colour every 600 ms, so the cell changes
        /// between green and white every 0.6 s.
        /// </summary>
        void SetCellDownloadingStyle()
        {
            while (true)
            {
                SetCellDownloadingStyle_Color();
                _color1Sets = !_color1Sets;

                Thread.Sleep(600);
            }
        }

        /// <summary>
        /// Reads downloadIndex and _downloadingVersion at each step, so it colours whichever cell
        /// is current.
        /// </summary>
        void SetCellDownloadingStyle_Color()
        {
            // Checked before marshalling, so a -1 index never reaches the grid.
            if (downloadIndex == -1) return;
            if (this.InvokeRequired) this.Invoke(new ThreadStart(SetCellDownloadingStyle_Color));
            else
            {
                if (_downloadingVersion == BookVersion.Text)
                {
                    dgvDownloadList.Rows[downloadIndex].Cells[2].Style.BackColor = (this._color1Sets) ? this._colorCell2 : this._colorCell1;
                }
                else
                {
                    dgvDownloadList.Rows[downloadIndex].Cells[3].Style.BackColor = (this._color1Sets) ? this._colorCell2 : this._colorCell1;
                }
            }
        }
        #endregion

        #region Close Form and Change Title and Message
        /// <summary>
        /// Signals and aborts any download before closing; FormClosing then handles cancel mode and
        /// the reload.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                _downloader.CANCEL_FLAG = true;
                AbortDownloadThread();
            }
            catch { }
            Close();
        }

        private void FrmDownloadBooks_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A window closed mid-download (title bar or Escape) cancels it as the cancel button
            // does, so no timer, blinking or download goes on against the closed window.
            if (btnStartDownload.Tag.ToString() == "Cancel") btnStartDownload_Click(null, null);
            // Reloads book data only if at least one download finished.
            if (_successDownloadCount != 0) Data.LoadBooks();
        }

        /// <summary>
        /// KeyPreview lets the form see Escape first; it calls the close handler directly, even
        /// while the close button is disabled.
        /// </summary>
        private void FrmDownloadBooks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
        }
        #endregion

        #region Check Uncheck grid cells
        /// <summary>
        /// The grid is read-only, so ticking is done here: a click on a non-frozen check cell flips
        /// its value and changes the count.
        /// </summary>
        private void dgvDownloadList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Skips header rows (index -1) and the number and name columns.
            if (e.RowIndex < 0 || e.ColumnIndex < 2) return;

            if (dgvDownloadList.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() != "freeze")
            {
                // Example: flipping an unticked cell raises the count from 0 to 1, which enables
                // the start button.
                bool value = (bool)dgvDownloadList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                dgvDownloadList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !value;

                if (!value) NumberOfDownloadableBooks++;
                else NumberOfDownloadableBooks--;
            }
        }

        /// <summary>
        /// Sets every non-frozen cell in the text or PDF column to one value chosen from the
        /// current ticks, and changes the count once for each cell whose value changes.
        /// </summary>
        private void dgvDownloadList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int uncheckedCount = 0;
            int checkedCount = 0;
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                foreach (DataGridViewRow row in dgvDownloadList.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[e.ColumnIndex].Tag.ToString() == "freeze"))
                    {
                        continue;
                    }
                    if (Convert.ToBoolean(row.Cells[e.ColumnIndex].Value))
                    {
                        checkedCount++;
                    }
                    else
                    {
                        uncheckedCount++;
                    }
                }
                // If all are ticked, untick all; if none are ticked, tick all; if mixed, follow
                // the majority, and a tie unticks. Example: 3 ticked and 2 unticked tick all, 2
                // and 2 untick all. A column with no free cells changes nothing.
                bool flag = false;

                if (uncheckedCount == 0) flag = false;
                else if (checkedCount == 0) flag = true;
                else flag = checkedCount > uncheckedCount;

                foreach (DataGridViewRow row in dgvDownloadList.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[e.ColumnIndex].Tag.ToString() == "freeze"))
                    {
                        continue;
                    }
                    // The count follows each changed cell, as in a cell click.
                    if (Convert.ToBoolean(row.Cells[e.ColumnIndex].Value) != flag) NumberOfDownloadableBooks += flag ? 1 : -1;
                    row.Cells[e.ColumnIndex].Value = flag;
                }
            }
        }
        #endregion
    }
}
