/*
 * Shows the rows of Data.NewsDataTable as pages of NewsPanel controls, 15 rows to a page, with
 * back and forward buttons and a text box for jumping to a page. On load, a background thread
 * calls News.CheckNewNews and then invokes ShowNewNewsUI on the UI thread. Each page load first
 * clears pnlNews on the UI thread. A worker thread then reads the page's rows and builds the
 * panels, and invokes back to add them, set the button states and write the page text.
 * _currentPageNumber, _pageCount and _newsControls are used by both threads.
 */
namespace Alvobex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmNews : BaseForm
    {
        private string formTitle;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The current page is 1-based, and _lenght is the number of rows per page. _pageCount
        /// starts at 12 but is recomputed by ShowNewsFromFirst before the first page loads.
        /// </summary>
        private int _currentPageNumber = 1;
        private int _lenght = 15;
        private int _pageCount = 12;
        /// <summary>
        /// Index of the first row of the current page. GetNews recomputes it on every load.
        /// </summary>
        private int _start = 0;
        /// <summary>
        /// Captured on the UI thread in PreShowNewsOperation, so the worker sizes its panels from
        /// this field instead of reading pnlNews.
        /// </summary>
        private int _widthOfPnlNews = 0;
        private SButton btnBack;
        private SButton btnForward;
        private SButton btnShowNewNews;
        private bool getNewNews = false;
        private SLabel lbl1;
        /// <summary>
        /// Filled on the worker thread in AddNewsListToForm, then added to pnlNews when that method
        /// runs again on the UI thread.
        /// </summary>
        private List<Control> _newsControls = null;
        private Panel pnlControl;
        private Panel pnlControls;
        private Panel pnlNews;
        /// <summary>
        /// Holds the most recent page-loading thread. Return in txtPage is ignored while it is
        /// alive, and closing the form aborts it.
        /// </summary>
        private System.Threading.Thread showNewsThread = null;
        private TextBox txtPage;
        private PictureBox WaitPicBox;

        public FrmNews()
        {
            this.InitializeComponent();
            base.SetControlsTextAndFont(this);
            IsOpen = true;
            // Saved after SetControlsTextAndFont, so it holds the localized title that
            // FrmNews_Resize restores.
            formTitle = Text;
        }

        /// <summary>
        /// Refreshes the button states from the current page before moving, and goes back only from
        /// page 2 or higher.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            CheckCurrentPageForEnableSButton();
            if (_currentPageNumber > 1)
            {
                _currentPageNumber--;
                ShowNews();
            }
        }

        private void btnForward_Click(object sender, System.EventArgs e)
        {
            CheckCurrentPageForEnableSButton();
            if (_currentPageNumber < _pageCount)
            {
                _currentPageNumber++;
                ShowNews();
            }
        }

        /// <summary>
        /// Recounts the pages and reloads from page 1, then hides the button.
        /// </summary>
        private void btnShowNewNews_Click(object sender, System.EventArgs e)
        {
            _start = 1;
            ShowNewsFromFirst();
            btnShowNewNews.Visible = false;
        }

        /// <summary>
        /// Moving focus to pnlControl takes it from txtPage, whose Leave handler then rewrites the
        /// page text.
        /// </summary>
        private void CheckCurrentPageForEnableSButton()
        {
            btnBack.Enabled = _currentPageNumber != 1;
            btnForward.Enabled = _currentPageNumber != _pageCount;
            pnlControl.Focus();
        }

        /// <summary>
        /// Runs on the background thread started in FrmNews_Load. If the check or the Invoke
        /// throws, getNewNews becomes false and the error is swallowed.
        /// </summary>
        private void CheckNewNews()
        {
            try
            {
                getNewNews = News.CheckNewNews();
                Invoke(new System.Threading.ThreadStart(ShowNewNewsUI));
            }
            catch
            {
                getNewNews = false;
            }
        }

        private void ClearNewsPanel()
        {
            // Each panel is disposed, which also takes it off pnlNews: under Mono a panel only
            // removed still gets MouseEnter, and News_MouseEnter then has no parent.
            while (pnlNews.Controls.Count > 0)
                pnlNews.Controls[0].Dispose();
        }

        /// <summary>
        /// Aborts a page load that is still running so its worker does not invoke into a form being
        /// closed. Any exception from Abort is swallowed.
        /// </summary>
        private void FrmNews_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (showNewsThread != null)
                {
                    showNewsThread.Abort();
                }
            }
            catch
            {
            }
        }

        private void FrmNews_Load(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            // The new-news check runs on a background thread so Load does not wait for it, and
            // IsBackground keeps it from holding the process open.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(CheckNewNews));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Clears the title while maximized and restores the saved one otherwise.
        /// </summary>
        private void FrmNews_Resize(object sender, System.EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                Text = "";
            }
            else
            {
                Text = formTitle;
            }
        }

        private void FrmNews_Shown(object sender, System.EventArgs e)
        {
            // Lets pending window messages, such as painting, run before the first page load
            // starts.
            Application.DoEvents();
            ShowNewsFromFirst();
        }

        /// <summary>
        /// Runs on showNewsThread. After the panels are added, SetControlsTextAndFont is applied to
        /// the whole form, new panels included.
        /// </summary>
        private void GetNewsAndShowInPanel()
        {
            List<News> lstNews = GetNews();
            AddNewsListToForm(lstNews);
            SetControlsTextAndFont(this);
        }

        /// <summary>
        /// Column values go through Convert, so a bad ID or date throws, and GetNews then skips
        /// that row. The date is parsed from its string form, so the current culture applies.
        /// </summary>
        private News GetNewFromDataRow(DataRow row)
        {

            News c = new News();
            c.News_ID = Convert.ToInt32(row["News_ID"]);
            c.News_SiteID = row["News_SiteID"].ToString();
            c.Language = row["Lang"].ToString();
            c.Title = row["Title"].ToString();
            c.ShortBody = row["ShortBody"].ToString();
            c.Body = row["Body"].ToString();
            c.NewsDate = Convert.ToDateTime(row["NewsDate"].ToString());
            c.ImageAddress = row["ImageAddress"].ToString();
            c.NewsImage = News.GetNewsImage(c.News_SiteID);

            return c;
        }

        /// <summary>
        /// Page 3 gives _start 30 and rows 30 to 44. Indexes past the table's end throw and are
        /// skipped, so with 40 rows page 3 holds only rows 30 to 39.
        /// </summary>
        private List<News> GetNews()
        {
            _start = (_currentPageNumber - 1) * _lenght;

            List<News> newsList = new List<News>();

            for (int i = _start; i < _start + _lenght; i++)
            {
                try
                {
                    News objNews = GetNewFromDataRow(Data.NewsDataTable.Rows[i]);
                    newsList.Add(objNews);
                }
                catch
                {
                }
            }
            return newsList;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNews));
            this.pnlNews = new System.Windows.Forms.Panel();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.lbl1 = new SLabel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnShowNewNews = new SButton();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.btnBack = new SButton();
            this.btnForward = new SButton();
            this.WaitPicBox = new System.Windows.Forms.PictureBox();
            this.pnlControl.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNews
            // 
            resources.ApplyResources(this.pnlNews, "pnlNews");
            this.pnlNews.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlNews.Name = "pnlNews";
            // 
            // pnlControl
            // 
            resources.ApplyResources(this.pnlControl, "pnlControl");
            this.pnlControl.BackColor = System.Drawing.Color.White;
            this.pnlControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlControl.Controls.Add(this.WaitPicBox);
            this.pnlControl.Controls.Add(this.pnlControls);
            this.pnlControl.Controls.Add(this.lbl1);
            this.pnlControl.Name = "pnlControl";
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.ForeColor = System.Drawing.Color.Maroon;
            this.lbl1.Name = "lbl1";
            this.lbl1.TextCode = 431;
            // 
            // pnlControls
            // 
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Controls.Add(this.btnShowNewNews);
            this.pnlControls.Controls.Add(this.txtPage);
            this.pnlControls.Controls.Add(this.btnBack);
            this.pnlControls.Controls.Add(this.btnForward);
            this.pnlControls.Name = "pnlControls";
            // 
            // btnShowNewNews
            // 
            resources.ApplyResources(this.btnShowNewNews, "btnShowNewNews");
            this.btnShowNewNews.ForeColor = System.Drawing.Color.Black;
            this.btnShowNewNews.Name = "btnShowNewNews";
            this.btnShowNewNews.TextCode = 432;
            this.btnShowNewNews.UseVisualStyleBackColor = true;
            this.btnShowNewNews.Click += new System.EventHandler(this.btnShowNewNews_Click);
            // 
            // txtPage
            // 
            resources.ApplyResources(this.txtPage, "txtPage");
            this.txtPage.Name = "txtPage";
            this.txtPage.TextChanged += new System.EventHandler(this.txtPage_TextChanged);
            this.txtPage.Enter += new System.EventHandler(this.txtPage_Enter);
            this.txtPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPage_KeyDown);
            this.txtPage.Leave += new System.EventHandler(this.txtPage_Leave);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Name = "btnBack";
            this.btnBack.TextCode = 0;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            resources.ApplyResources(this.btnForward, "btnForward");
            this.btnForward.ForeColor = System.Drawing.Color.Black;
            this.btnForward.Name = "btnForward";
            this.btnForward.TextCode = 0;
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // WaitPicBox
            // 
            resources.ApplyResources(this.WaitPicBox, "WaitPicBox");
            this.WaitPicBox.Name = "WaitPicBox";
            this.WaitPicBox.TabStop = false;
            // 
            // FrmNews
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlNews);
            this.Controls.Add(this.pnlControl);
            this.Name = "FrmNews";
            this.KeyPreview = true;
            this.ShowIcon = false;
            this.MinimizeBox = false;
            this.TextCode = 430;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmNews_Load);
            this.Shown += new System.EventHandler(this.FrmNews_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNews_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNews_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNews_KeyDown);
            this.Resize += new System.EventHandler(this.FrmNews_Resize);
            this.pnlControl.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WaitPicBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// PreShowNewsOperation runs on the calling UI thread, so the panel is already cleared and
        /// its width captured before the worker starts.
        /// </summary>
        private void ShowNews()
        {
            PreShowNewsOperation();
            showNewsThread = new System.Threading.Thread(new System.Threading.ThreadStart(GetNewsAndShowInPanel));
            showNewsThread.IsBackground = true;
            showNewsThread.Start();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from CheckNewNews. The wait picture and label are
        /// hidden whether or not new news was found.
        /// </summary>
        private void ShowNewNewsUI()
        {
            if (getNewNews)
                btnShowNewNews.Visible = true;
            WaitPicBox.Visible = lbl1.Visible = false;
        }

        public void ShowNewsFromFirst()
        {
            // Ceiling division: 31 rows gives (31 + 14) / 15 = 3 pages, and an empty table gives
            // 0, which SetTextBoxPageNumber shows as "-".
            _pageCount = (Data.NewsDataTable.Rows.Count + _lenght - 1) / _lenght;
            _currentPageNumber = 1;
            ShowNews();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmNews_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void FrmNews_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private delegate void AddNewsListToForm_Delegate(List<News> newsList);


        /// <summary>
        /// Called twice per load. On the worker thread, where InvokeRequired is true, it builds the
        /// panels. Each panel is 150 high and stacked 153 apart, and one that fails to build is
        /// skipped without leaving a gap. It then invokes itself on the UI thread, which adds the
        /// panels in one AddRange.
        /// </summary>
        private void AddNewsListToForm(List<News> newsList)
        {
            if (this.InvokeRequired)
            {
                int top = 0;
                _newsControls = new List<Control>();
                foreach (News objNews in newsList)
                {
                    try
                    {
                        NewsPanel pnl = new NewsPanel(objNews);
                        pnl.Width = _widthOfPnlNews + 1;
                        pnl.Height = 150;
                        pnl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                        pnl.Top = top;
                        top += pnl.Height + 3;
                        // With Left at -1 and width one more than pnlNews, the panel spans from
                        // one pixel left of pnlNews to its right edge.
                        pnl.Left = -1;
                        _newsControls.Add(pnl);
                    }
                    catch
                    {
                    }
                }

                this.Invoke(new AddNewsListToForm_Delegate(AddNewsListToForm), new object[] { newsList });
            }
            else
            {
                pnlNews.Controls.AddRange(_newsControls.ToArray());
                // Turned back on here after PreShowNewsOperation turned it off for the clear.
                pnlNews.AutoScroll = true;
                CheckCurrentPageForEnableSButton();
                SetTextBoxPageNumber();
            }
        }

        private void PreShowNewsOperation()
        {
            ClearNewsPanel();
            _widthOfPnlNews = pnlNews.Width;
            pnlNews.AutoScroll = false;
            btnBack.Enabled = btnForward.Enabled = false;
        }

        /// <summary>
        /// Writes text such as "2 x 5", with x being language text 433, current page first and page
        /// count last.
        /// </summary>
        private void SetTextBoxPageNumber()
        {
            //Invoke if UI thread is different
            if (this.InvokeRequired)
                this.Invoke(new System.Threading.ThreadStart(SetTextBoxPageNumber));
            else
            {
                if (_pageCount == 0)
                {
                    txtPage.Text = "-";
                }
                else
                {
                    txtPage.Text = string.Format("{0} {1} {2}", _currentPageNumber, Languages.GetTextByCode(433), _pageCount);
                }

            }
        }

        /// <summary>
        /// Empties the box so a page number can be typed fresh. Leaving the box restores the page
        /// text.
        /// </summary>
        private void txtPage_Enter(object sender, System.EventArgs e)
        {
            txtPage.Text = "";
            Tools.SwitchToPersianKeyboard();
        }

        /// <summary>
        /// Lets digits 0 to 9, keypad digits, Backspace, Home and End through. Every other key
        /// except Escape is suppressed, Return included once it is handled.
        /// </summary>
        private void txtPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue > 47 && e.KeyValue < 58)            //numbers
                return;
            if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)    //Num Pad numbers
                return;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Home)    //Backspace and Home
                return;
            if (e.KeyCode == Keys.End) return;

            // A Return while a page still loads is left alone: a second load would mix its panels
            // with those of the first.
            if (e.KeyCode == Keys.Return && !(showNewsThread != null && showNewsThread.IsAlive))
            {
                // Clamps the typed page: with 5 pages, "9" loads page 5 and "0" loads page 1. Text
                // that is not a number falls to the catch, which rewrites the page text.
                try
                {
                    if (int.Parse(txtPage.Text) < 1)
                    {
                        _currentPageNumber = 1;
                    }
                    else if (int.Parse(txtPage.Text) > _pageCount)
                    {
                        _currentPageNumber = _pageCount;
                    }
                    else
                    {
                        _currentPageNumber = int.Parse(txtPage.Text);
                    }

                    CheckCurrentPageForEnableSButton();
                    ShowNews();
                    pnlControl.Focus();
                }
                catch
                {
                    SetTextBoxPageNumber();
                }
            }

            // Escape is not suppressed, so it reaches FrmNews_KeyDown through KeyPreview and
            // closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                //Do nothing
            }
            else
                e.SuppressKeyPress = true;
        }

        private void txtPage_Leave(object sender, System.EventArgs e)
        {
            SetTextBoxPageNumber();
        }

        private void txtPage_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Static, so one flag is shared by all instances. The constructor sets it and
        /// FrmNews_Closed clears it.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
