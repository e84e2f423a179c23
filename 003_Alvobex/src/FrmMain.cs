/*
 * Runs the program's main MDI window, which hosts every child screen. Each screen gets a button on
 * the window's own taskbar panel, and each open book gets an entry in the open-books menu.
 * SetFormToTaskBar removes a screen's button when that screen closes, and CloseOpenBookMenu
 * removes a book's entry. Language and font changes are saved and then pushed to every open form
 * through RefreshAllFormInterfaces. Load publishes the form as Program.MainForm and finds the MDI
 * client, then starts a background thread that fetches the new-message count and hands back to the
 * UI thread to offer the messages. Closing the window only hides it behind the tray icon; the
 * process ends through CloseApp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net;
using System.Diagnostics;
using System.Timers;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using System.Security.Principal;
using System.Web;
using PDFViewer;
namespace Alvobex
{
    public class FrmMain : FormWithMessageAndMultiLanguageSet
    {
        /// <summary>
        /// The client area that hosts the MDI children. Load finds it among the form's controls and
        /// every repaint focuses it, so it stays null until Load has run.
        /// </summary>
        private MdiClient mdiClient;
        private MenuStrip menuStrip1;
        private SToolStripMenuItem notesSToolStripMenuItem;
        private ImageList imageList_Tskbar;
        private ToolTip toolTip1;
        private SButton btnScreenMode;
        private Panel pnlScreen;
        private SRadioButton RdoNormalScreenMode;
        private SRadioButton rdoFullScreen_NormalMode;
        private SRadioButton rdoFullScreen_FullMode;
        private SToolStripMenuItem noteManagerSToolStripMenuItem;
        private SToolStripMenuItem newNoteSToolStripMenuItem;
        private SToolStripMenuItem helpSToolStripMenuItem;
        private SToolStripMenuItem helpSToolStripMenuItem1;
        private SToolStripMenuItem aboutSToolStripMenuItem;
        private SToolStripMenuItem programSToolStripMenuItem;
        private SToolStripMenuItem backupAndRestoreSToolStripMenuItem;
        private SToolStripMenuItem updateSToolStripMenuItem;
        /// <summary>
        /// Holds the taskbar buttons made by SetFormToTaskBar beside the designer's controls. The
        /// Show… methods search it for the button whose Tag is an already open form.
        /// </summary>
        public Panel pnlTaskBar;
        private ContextMenuStrip contextMenuStripNotify;
        private SToolStripMenuItem returnToPrograSToolStripMenuItem;
        private SToolStripMenuItem exitSToolStripMenuItem1;
        private SToolStripMenuItem HideProgramSToolStripMenuItem;
        private NotifyIcon notifyIcon;
        private Panel panel1;
        private SLabel label1;
        private SToolStripMenuItem languagesToolStripMenuItem;
        private SToolStripMenuItem selectfontSToolStripMenuItem;
        private SButton btnResetAvailibility;
        private SToolStripMenuItem booksSToolStripMenuItem;
        private SToolStripMenuItem tsmiBookList;
        private SToolStripMenuItem tsmiUpdateBooklist;
        private SToolStripMenuItem tsmiUsersNotes;
        private SToolStripMenuItem tsmiPublicMail;
        private SToolStripMenuItem tsmiNews;
        private SToolStripMenuItem tsmiBackupAndRestore;
        private SToolStripMenuItem tsmiUpdate;
        private SToolStripMenuItem tsmiAndroidVersion;
        private SToolStripMenuItem tsmiExit;
        private SToolStripMenuItem tsmiAuthors;
        private SToolStripMenuItem tsmiQuran;
        private SToolStripMenuItem tsmiSearch;
        private SToolStripMenuItem androidToolStripMenuItem;
        private SToolStripMenuItem tsmiIosVersion;
        private SToolStripMenuItem iOSToolStripMenuItem;
        private SToolStripMenuItem toolStripMenuItem2;
        private SButton btnIsNew;
        private SToolStripMenuItem linksSToolStripMenuItem;
        private SToolStripMenuItem tsmiMisatixFaceBook;
        private SToolStripMenuItem tsmiMisatixTwitter;
        private SToolStripMenuItem tsmiMisatixYoutube;
        private SToolStripMenuItem ExitSToolStripMenuItem;
        private SButton btnDeleteBooks;
        private Panel pnlSettings;
        private SToolStripMenuItem tsmiMisatixWebsite;
        private SToolStripMenuItem tsmiMisatixRss;
        private SButton btnDeleteAuthors;
        private SToolStripMenuItem tsmiTelegram;
        private SToolStripMenuItem tnsiNewsletter;
        private Button btnSwitchWindows;
        private Button btnFocusOnBookList;
        /// <summary>
        /// AddToOpenBookMenu enables this strip, and CloseOpenBookMenu disables it when its last
        /// entry is removed.
        /// </summary>
        private MenuStrip menuStripOpenBooks;
        private SToolStripMenuItem tsmiOpenBooks;
        private SToolStripMenuItem SearchSToolStripMenuItem;

        /// <summary>
        /// FrmMain_FormClosing reads it. While it is false, closing the window just hides it unless
        /// Windows is shutting down.
        /// </summary>
        public static bool CloseByApplication { get; set; }

        /// <summary>
        /// The message thread in CheckNewMessage writes it and the UI thread reads it after the
        /// Invoke. Invoke waits for the UI call to finish, so the value read is the one just
        /// fetched.
        /// </summary>
        private int newMsgCount = 0;
        /// <summary>
        /// Owns the image list, tooltip, tray menu and tray icon created in InitializeComponent;
        /// Dispose releases them with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Initialization

        public FrmMain()
        {
            // The designer has to build the controls first, because the text, font and
            // language-menu steps below work on them.
            InitializeComponent();
            Image img = MisatixPicture.GetBackgroundImage();
            // A null result keeps the background set by the designer's resources.
            if (img != null)
            {
                this.BackgroundImage = img;

            }
            SetControlsTextAndFont();
            SetContextMenuText(contextMenuStripNotify);

            AddLanguageMenu();
        }


        /// <summary>
        /// Public so RefreshAllFormInterfaces can apply texts again after a language or font
        /// change. Besides the form's own controls it covers the tray menu, which is not in
        /// this.Controls, and it resets the window title from text 43.
        /// </summary>
        public void SetControlsTextAndFont()
        {
            SetControlsTextAndFont(this);
            SetControlsTextAndFont(contextMenuStripNotify);
            this.Text = Languages.GetTextByCode(43);
        }

        /// <summary>
        /// Builds one menu entry per loaded language, with the Languages object in its Tag so
        /// languageMenuItem_Click can tell which was picked. The entry whose LanguageName matches
        /// the current language is checked, and the top-level languages item takes its name and
        /// flag. If none matches, that item keeps its resource text.
        /// </summary>
        private void AddLanguageMenu()
        {
            // The values are copied into an array first, so entries appear in the order the
            // dictionary enumerates them.
            var languages = new Languages[Languages.langList.Count];
            Languages.langList.Values.CopyTo(languages, 0);
            foreach (Languages language in languages)
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem(language.languageUserFriendlyName);
                tsmi.Image = language.GetLanguageFlag();
                tsmi.Tag = language;
                tsmi.Click += new EventHandler(languageMenuItem_Click);
                if (language.LanguageName == Languages.CurrentLanguage.LanguageName)
                {
                    tsmi.Checked = true;
                    languagesToolStripMenuItem.Text = language.languageUserFriendlyName;
                    languagesToolStripMenuItem.Image = tsmi.Image;
                }
                languagesToolStripMenuItem.DropDownItems.Add(tsmi);
            }
        }

        /// <summary>
        /// Saves the choice to Registery.ProgramLanguage before loading that language, then moves
        /// the check mark to the clicked entry and shows its name and flag on the top-level item.
        /// </summary>
        private void languageMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            bool showAlert = false;
            Registery.ProgramLanguage = (tsmi.Tag as Languages).LanguageName;
            Languages.LoadLanguage((tsmi.Tag as Languages).LanguageName);
            // The dropdown holds only the items AddLanguageMenu made, so every cast succeeds.
            // Clearing all marks before checking one leaves a single mark, even when the current
            // language is picked again.
            foreach (ToolStripMenuItem item in tsmi.Owner.Items)
                item.Checked = false;
            tsmi.Checked = true;
            languagesToolStripMenuItem.Text = tsmi.Text;
            languagesToolStripMenuItem.Image = tsmi.Image;
            if (!showAlert)
            {
                // Data is reloaded before RefreshAllFormInterfaces runs. That method calls
                // ShowNewsFromFirst on an open FrmNews, so the news screen restarts after the new
                // load, not before it.
                Data.LoadNews();
                Data.LoadAuthors();
                RefreshAllFormInterfaces();
            }
            else
            {
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
                notifyIcon.Dispose();
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Walks every open form, not only the MDI children, so modal dialogs and the main window
        /// itself are refreshed as well. The tooltip, combo box and news steps run independently of
        /// the text step, and a single form can take several of them.
        /// </summary>
        private void RefreshAllFormInterfaces()
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is IResetTooltipText)
                {
                    (frm as IResetTooltipText).ResetToolTipText();
                }
                if (frm is IResetComboBoxItems)
                {
                    (frm as IResetComboBoxItems).ResetComboBoxItems();
                }
                if (frm is FrmNews)
                {
                    (frm as FrmNews).ShowNewsFromFirst();
                }
                // The specific types are tested before the base-class fallback, so each form gets
                // only its own SetControlsTextAndFont. FrmBookList also redraws its subject list
                // when in BySubject mode and then shows the current book's information again.
                if (frm is FormWithMessageAndMultiLanguageSet)
                {
                    if (frm is FrmBookList)
                    {
                        (frm as FrmBookList).SetControlsTextAndFont();
                        if ((frm as FrmBookList).CurrentShowBookListMode == ShowBookListMode.BySubject)
                        {
                            (frm as FrmBookList).ShowBookSubjects();
                        }
                        (frm as FrmBookList).ShowCurrentBookInformation();
                    }
                    else if (frm is FrmShowTextBook)
                        (frm as FrmShowTextBook).SetControlsTextAndFont();
                    else if (frm is FrmSearchInBooks)
                        (frm as FrmSearchInBooks).SetControlsTextAndFont();
                    else if (frm is FrmSelectBookForSearch)
                        (frm as FrmSelectBookForSearch).SetControlsTextAndFont();

                    else if (frm is FrmMain)
                        (frm as FrmMain).SetControlsTextAndFont();
                    else
                        (frm as FormWithMessageAndMultiLanguageSet).SetControlsTextAndFont(frm);
                }
            }
        }

        #endregion

        #region ControlEvents
        private void btnBookList_Click(object sender, EventArgs e)
        {
            ShowBookListForm();
        }
        /// <summary>
        /// Keeps at most one book list. IsOpen decides between creating a new MDI child with a
        /// taskbar button and bringing the existing list forward.
        /// </summary>
        private void ShowBookListForm()
        {

            if (!FrmBookList.IsOpen)
            {
                FrmBookList frmBookList = new FrmBookList();
                frmBookList.MdiParent = this;
                frmBookList.Show();
                Program.MainForm.SetFormToTaskBar(frmBookList, Languages.GetTextByCode(32));
            }
            else
            {
                foreach (Control ctl in Program.MainForm.pnlTaskBar.Controls)
                {
                    // Checking the existing button raises its CheckedChanged, which activates the
                    // list form; the list is then put back on its first tab.
                    if (ctl is SRadioButton && ctl.Tag as Form is FrmBookList)
                    {
                        (ctl as SRadioButton).Checked = true;
                        (ctl.Tag as FrmBookList).tcBookList.SelectedIndex = 0;

                    }
                }
            }
        }
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Set first, because the Show… methods and FormClosing reach this form through
            // Program.MainForm.
            Program.MainForm = this;
            foreach (Control ctl in this.Controls)
            {
                // IsMdiContainer adds an MdiClient to Controls; the loop wires the first one it
                // finds and stops.
                if (ctl is MdiClient)
                {
                    mdiClient = ctl as MdiClient;
                    // Every single click on the empty client area goes to mdiClient_DoubleClick,
                    // which times the clicks so that two quick ones open the book list.
                    mdiClient.Click += mdiClient_DoubleClick;
                    // Where the system reports the second click as a double click, no second Click comes.
                    mdiClient.DoubleClick += FrmMain_DoubleClick;
                    break;
                }
            }
            // The count is fetched off the UI thread. As a background thread it does not keep the
            // process alive if the program ends first.
            Thread checkMessageThread = new Thread(CheckNewMessage);
            checkMessageThread.IsBackground = true;
            checkMessageThread.Start();
        }
        /// <summary>
        /// Runs twice for one check. First it runs on the background thread, where InvokeRequired
        /// is true, and fetches the count. Then, only when the count is above zero, it runs on the
        /// UI thread through Invoke, where the else branch asks the question.
        /// </summary>
        private void CheckNewMessage()
        {
            if (this.InvokeRequired)
            {
                // GetNewMessages runs on the background thread, so a slow fetch does not hold up
                // the UI.
                newMsgCount = MisatixMessage.GetNewMessages();
                if (newMsgCount > 0)
                {
                    try
                    {
                        this.Invoke(new ThreadStart(CheckNewMessage));
                    }
                    catch (InvalidOperationException) when (!this.IsHandleCreated)
                    {
                        // The main window was closed while the count was fetched: nothing is offered.
                    }
                }
            }
            else
            {
                if (newMsgCount > 0)
                {
                    // With a count of 3 the message reads "3 " followed by text 33.
                    string msg = "{0} " + Languages.GetTextByCode(33);
                    FrmMessage frm = new FrmMessage(string.Format(msg, newMsgCount), true, 450, Languages.GetTextByCode(34), MessageIcon.Question);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    // On OK, a new FrmMessages is opened as an MDI child, or the open one is given
                    // focus. Any other result leaves things as they are.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (!FrmMessages.IsOpen)
                        {
                            FrmMessages frmMsg = new FrmMessages();
                            frmMsg.MdiParent = this;
                            frmMsg.Show();
                        }
                        else
                        {
                            foreach (Form frmOpen in Application.OpenForms)
                            {
                                if (frmOpen is FrmMessages)
                                {
                                    frmOpen.Focus();
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Time of the previous Click on the client area. It starts at construction, so the first
        /// click is compared against that moment.
        /// </summary>
        DateTime lastClickTime = System.DateTime.Now;
        private void mdiClient_DoubleClick(object sender, EventArgs e)
        {
            // Two clicks 200 ms apart give 200 < 300 and open the book list; clicks 400 ms apart
            // do not. The time is updated after every click, so a third quick click pairs with the
            // second one.
            if ((DateTime.Now - lastClickTime).TotalMilliseconds < 300)// The double click is about 300 milseconds
                btnBookList_Click(null, null);
            lastClickTime = System.DateTime.Now;
        }
        /// <summary>
        /// Gives an open screen its taskbar button, after those already there. The button's Tag is
        /// the form and the form's Tag is the button. Clicking or checking the button brings the form
        /// forward; the button is checked while its form is active and goes when the form closes. It
        /// checks itself only through its form, so focus coming back to it activates nothing.
        /// </summary>
        public void SetFormToTaskBar(Form frm, string title)
        {
            SRadioButton rdo = new SRadioButton();
            rdo.Appearance = Appearance.Button;
            rdo.FlatStyle = FlatStyle.Flat;
            rdo.FlatAppearance.CheckedBackColor = Color.SkyBlue;
            rdo.AutoSize = true;
            rdo.Dock = DockStyle.Left;
            rdo.Text = title;
            // Picks the button icon by form type: 0 for the book list, 3 note manager, 4 news, 5
            // messages, 6 help, 7 search, and 1 for any other form.
            rdo.Image = imageList_Tskbar.Images[frm is FrmBookList ? 0 : frm is FrmNoteManager ? 3 : frm is FrmNews ? 4 : frm is FrmMessages ? 5 : frm is FrmHelp ? 6 : frm is FrmSearchInBooks ? 7 : 1];
            rdo.TextImageRelation = TextImageRelation.ImageBeforeText;
            rdo.Tag = frm;
            frm.Tag = rdo;
            rdo.AutoCheck = false;
            rdo.CheckedChanged += (s, e) => { if (rdo.Checked) frm.Activate(); };
            rdo.MouseClick += (s, e) => frm.Activate();
            // Every button subscribes its own handler, so on each MDI activation all buttons
            // recompute and only the one whose form is ActiveMdiChild stays checked. Keeping the
            // delegate in a variable lets FormClosed detach exactly this handler.
            EventHandler followActiveForm = (s, e) => rdo.Checked = ActiveMdiChild == frm;
            MdiChildActivate += followActiveForm;
            // Detaching here keeps the main form from raising events into a button that has
            // already been disposed.
            frm.FormClosed += (s, e) => { MdiChildActivate -= followActiveForm; rdo.Dispose(); };
            pnlTaskBar.Controls.Add(rdo);
            pnlTaskBar.Controls.SetChildIndex(rdo, 1);
            // Works whether the caller shows the form before or after this call. If the form is
            // already active the button starts checked; otherwise the MdiChildActivate raised by
            // Show checks it.
            rdo.Checked = ActiveMdiChild == frm;
        }
        /// <summary>
        /// Adds an open-books entry whose Tag is the form. Only FrmShowTextBook and FrmShowPdfBook
        /// get a name and an icon; any other form gets a blank entry. CloseOpenBookMenu removes the
        /// entry again.
        /// </summary>
        public void AddToOpenBookMenu(Form frm)
        {
            SToolStripMenuItem menuItem = GetOpenBookMenuItem(frm);
            if (frm is FrmShowTextBook)
            {
                menuItem.Image = Alvobex.Properties.Resources.TextBook_normal;
                menuItem.Text = (frm as FrmShowTextBook).CurrentBookText.BookName;
            }
            if (frm is FrmShowPdfBook)
            {
                menuItem.Image = Alvobex.Properties.Resources.PdfBook_normal;
                menuItem.Text = (frm as FrmShowPdfBook).CurrentBook.BookName;
            }
            tsmiOpenBooks.DropDownItems.Add(menuItem);
            if (!menuStripOpenBooks.Enabled)
                menuStripOpenBooks.Enabled = true;
        }

        /// <summary>
        /// Static because it uses no instance state; clicking the entry activates the form held in
        /// its Tag.
        /// </summary>
        private static SToolStripMenuItem GetOpenBookMenuItem(Form frm)
        {
            SToolStripMenuItem menuItem = new SToolStripMenuItem();
            menuItem.ImageScaling = ToolStripItemImageScaling.None;
            menuItem.Tag = frm;
            menuItem.Click += OpenBookMenuItem_Click;
            return menuItem;
        }

        private static void OpenBookMenuItem_Click(object sender, EventArgs e)
        {
            ((sender as ToolStripMenuItem).Tag as Form).Activate();
        }

        /// <summary>
        /// Removes the entry whose Tag is this form. The loop records the last match and removes it
        /// after the loop, because removing during a foreach over DropDownItems would break the
        /// enumeration. When the menu empties, the strip is disabled.
        /// </summary>
        public void CloseOpenBookMenu(Form frm)
        {
            ToolStripMenuItem frmToRemove = null;
            foreach (ToolStripMenuItem item in tsmiOpenBooks.DropDownItems)
            {
                if (item.Tag == frm)
                {
                    frmToRemove = item;
                }
            }
            if (frmToRemove != null)
                tsmiOpenBooks.DropDownItems.Remove(frmToRemove);
            if (tsmiOpenBooks.DropDownItems.Count == 0)
                menuStripOpenBooks.Enabled = false;
        }
        /// <summary>
        /// Activates the open book window of the given version whose Book_SiteID matches, returning
        /// at the first match. If none matches, or the version is neither Pdf nor Text, nothing is
        /// activated and nothing is opened.
        /// </summary>
        public void ShowOpenBook(BookVersion version, string bookSiteID)
        {
            if (version == BookVersion.Pdf)
            {
                foreach (ToolStripMenuItem item in tsmiOpenBooks.DropDownItems)
                {
                    if (item.Tag is FrmShowPdfBook)
                    {
                        if ((item.Tag as FrmShowPdfBook).CurrentBook.Book_SiteID == bookSiteID)
                        {
                            (item.Tag as FrmShowPdfBook).Activate();
                            return;
                        }
                    }
                }
            }
            else if (version == BookVersion.Text)
            {

                foreach (ToolStripMenuItem item in tsmiOpenBooks.DropDownItems)
                {
                    if (item.Tag is FrmShowTextBook)
                    {
                        if ((item.Tag as FrmShowTextBook).CurrentBookText.Book_SiteID == bookSiteID)
                        {
                            (item.Tag as FrmShowTextBook).Activate();
                            return;
                        }
                    }
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseApp();
        }

        /// <summary>
        /// Asks for confirmation, then ends the process at once with Kill, so FormClosing and the
        /// other forms' close handlers do not run. The tray icon is disposed first so it leaves the
        /// notification area instead of staying behind after the process is killed.
        /// </summary>
        private void CloseApp()
        {
            FrmMessage frm = new FrmMessage(Languages.GetTextByCode(35), true, 500, Languages.GetTextByCode(36), MessageIcon.Question);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                notifyIcon.Dispose();

                Process.GetCurrentProcess().Kill();
            }
        }
        private void BtnNotes_Click(object sender, EventArgs e)
        {
            ShowUsersNotesForm();
        }

        /// <summary>
        /// Follows the same single-instance pattern as ShowBookListForm, without the tab reset.
        /// </summary>
        private void ShowUsersNotesForm()
        {
            if (!FrmNoteManager.IsOpen)
            {
                FrmNoteManager frm = new FrmNoteManager();
                frm.MdiParent = this;
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(37));
                frm.Show();
            }
            else
            {
                foreach (Control ctl in Program.MainForm.pnlTaskBar.Controls)
                {
                    if (ctl is SRadioButton && ctl.Tag as Form is FrmNoteManager)
                    {
                        (ctl as SRadioButton).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Full mode hides the menu, removes the border and keeps the window on top, sized to the
        /// whole primary screen including the taskbar area. WindowState goes to Normal before
        /// Bounds is set, so the new bounds apply at once rather than being kept for a later
        /// restore.
        /// </summary>
        private void rdoFullScreen_FullMode_CheckedChanged(object sender, EventArgs e)
        {
            menuStrip1.Visible = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Normal;
            this.TopMost = true;
            this.Bounds = Screen.PrimaryScreen.Bounds;
            pnlScreen.Visible = false;
        }

        /// <summary>
        /// Same as full mode, except that the main menu stays visible.
        /// </summary>
        private void rdoFullScreen_NormalMode_CheckedChanged(object sender, EventArgs e)
        {
            menuStrip1.Visible = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Normal;
            this.TopMost = true;
            this.Bounds = Screen.PrimaryScreen.Bounds;
            pnlScreen.Visible = false;
        }

        /// <summary>
        /// Returns to a bordered, maximized window that is no longer topmost and shows in the
        /// taskbar and with its icon again.
        /// </summary>
        private void RdoNormalScreenMode_CheckedChanged(object sender, EventArgs e)
        {
            menuStrip1.Visible = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.WindowState = FormWindowState.Maximized;
            this.ShowInTaskbar = this.ShowIcon = true;
            this.TopMost = false;
            this.Width = 1300;
            this.Height = 730;
            pnlScreen.Visible = false;
        }

        /// <summary>
        /// Toggles the mode chooser. Focusing the panel when it opens is what lets pnlScreen_Leave
        /// close it once focus moves elsewhere.
        /// </summary>
        private void btnScreenMode_Click(object sender, EventArgs e)
        {
            if (!pnlScreen.Visible)
            {
                pnlScreen.Visible = true;
                pnlScreen.Focus();
            }
            else
                pnlScreen.Visible = false;
        }

        /// <summary>
        /// Skipped when focus moves to btnScreenMode. That button's Click toggles the panel itself,
        /// and hiding it here first would make the same click show it again.
        /// </summary>
        private void pnlScreen_Leave(object sender, EventArgs e)
        {
            if (!btnScreenMode.Focused)
                pnlScreen.Visible = false;
        }
        private void btnEnterData_Click(object sender, EventArgs e)
        {

        }
        private void btnBackup_Click(object sender, EventArgs e)
        {
            ShowBackupAndRestoreForm();
        }
        /// <summary>
        /// Shown modally, and only when no backup window is already open; otherwise the call does
        /// nothing.
        /// </summary>
        private void ShowBackupAndRestoreForm()
        {
            if (!frmBackupAndRestore.IsOpen)
            {
                frmBackupAndRestore frm = new frmBackupAndRestore(false);
                frm.ShowDialog();
            }
        }
        private void btnNews_Click(object sender, EventArgs e)
        {
            ShowNewsForm();
        }

        /// <summary>
        /// Same single-instance pattern: a new news window with a taskbar button, or the open one
        /// brought forward through its button.
        /// </summary>
        private void ShowNewsForm()
        {
            if (!FrmNews.IsOpen)
            {
                FrmNews frm = new FrmNews();
                frm.MdiParent = this;
                frm.Show();
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(38));
            }
            else
            {
                foreach (Control ctl in Program.MainForm.pnlTaskBar.Controls)
                {
                    if (ctl is SRadioButton && ctl.Tag as Form is FrmNews)
                    {
                        (ctl as SRadioButton).Checked = true;
                    }
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ShowUpdateForm();
        }

        /// <summary>
        /// Modal update check, skipped while one is already open.
        /// </summary>
        private void ShowUpdateForm()
        {
            if (!FrmCheckUpdate.IsOpen)
            {
                FrmCheckUpdate frm = new FrmCheckUpdate();
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// About صفحه 
        /// </summary>

        private void aboutSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FrmAbout.IsOpen)
            {
                FrmAbout frm = new FrmAbout();
                frm.ShowDialog();
            }
        }


        /// <summary>
        /// ليست كتاب هاي منوي 
        /// </summary>

        private void booksListSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike ShowBookListForm, this leaves an already open list as it is.
            if (!FrmBookList.IsOpen)
            {
                FrmBookList frm = new FrmBookList();
                frm.MdiParent = this;
                frm.Show();
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(39));
            }
        }

        /// <summary>
        /// مديريت يادداشت هاي منوي 
        /// </summary>
        private void noteManagerSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the note manager is already open, ShowUsersNotesForm brings it forward through
            // its taskbar button.
            if (!FrmNoteManager.IsOpen)
            {
                FrmNoteManager frm = new FrmNoteManager();

                frm.MdiParent = this;
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(40));
                frm.Show();
            }
            else
                ShowUsersNotesForm();
        }
        /// <summary>
        /// خروج منوي 
        /// </summary>

        private void exitSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnClose_Click(null, null);
        }

        private void newsSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!FrmNews.IsOpen)
            {
                FrmNews frm = new FrmNews();
                frm.MdiParent = this;
                frm.Show();
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(41));
            }
        }
        /// <summary>
        /// يادداشت جديد منوي 
        /// </summary>
        private void newNoteSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cast selects the FrmAddNote constructor that takes a Note, called here with
            // none; the window is modal.
            FrmAddNote frm = new FrmAddNote((Note)null);
            frm.ShowDialog();
        }

        private void بروزرسانیلیستکتابهاSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmUpdateList frm = new FrmUpdateList();
            frm.ShowDialog();
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // A new help window gets its taskbar button before Show; an open one is brought
            // forward by checking that button.
            if (!FrmHelp.IsOpen)
            {
                FrmHelp frm = new FrmHelp();
                frm.MdiParent = this;
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(42));
                frm.Show();
            }
            else
            {
                foreach (Control ctl in Program.MainForm.pnlTaskBar.Controls)
                {
                    if (ctl is SRadioButton && ctl.Tag as Form is FrmHelp)
                    {
                        (ctl as SRadioButton).Checked = true;
                    }
                }
            }
        }

        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Runs on every repaint. It resets the title from text 43 and moves focus to the MDI
        /// client, so it depends on Load having set mdiClient.
        /// </summary>
        private void FrmMain_Paint(object sender, PaintEventArgs e)
        {
            this.Text = Languages.GetTextByCode(43);
            mdiClient.Focus();
        }
        private void FrmMain_Resize(object sender, EventArgs e)
        {
        }
        private void helpSToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // When help is already open, btnHelp_Click finds it open and checks its taskbar
            // button.
            if (!FrmHelp.IsOpen)
            {
                FrmHelp frm = new FrmHelp();
                frm.MdiParent = this;
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(44));
                frm.Show();
            }
            else
                btnHelp_Click(null, null);

        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CloseByApplication && e.CloseReason != CloseReason.WindowsShutDown)
            {
                // Unless CloseByApplication is set or Windows shuts down, the window is only hidden
                // and the process keeps running behind the tray icon. The program ends through
                // CloseApp, which kills the process.
                e.Cancel = true;
                Program.MainForm.Visible = false;
            }
            else { e.Cancel = false; }
        }

        /// <summary>
        /// Load wires this to the MDI client's DoubleClick, so a double click reported by the
        /// system on the empty area opens the book list.
        /// </summary>
        private void FrmMain_DoubleClick(object sender, EventArgs e)
        {
            btnBookList_Click(null, null);
        }
        #endregion

        private void returnToPrograSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show and Visible together undo the hide done by FormClosing or by the tray menu.
            Program.MainForm.Show();
            Program.MainForm.Visible = true;
        }

        private void HideProgramSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.MainForm.Hide();
            Program.MainForm.Visible = false;
        }

        /// <summary>
        /// Enables exactly one of the two tray items, matching whether the window is visible when
        /// the menu opens.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Visible)
            {
                returnToPrograSToolStripMenuItem.Enabled = false;
                HideProgramSToolStripMenuItem.Enabled = true;
            }
            else
            {
                HideProgramSToolStripMenuItem.Enabled = false;
                returnToPrograSToolStripMenuItem.Enabled = true;
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-clicking the tray icon restores a hidden window and has no effect on a visible
        /// one.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Visible)
            {

            }
            else
            {
                Program.MainForm.Show();
                Program.MainForm.Visible = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            aboutSToolStripMenuItem_Click(null, null);
        }

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnContactUs_Click(object sender, EventArgs e)
        {
            // Opened modally from the program menu's toolStripMenuItem2.
            FrmContactUs frm = new FrmContactUs();
            frm.ShowDialog();
        }

        private void btnMessages_Click(object sender, EventArgs e)
        {
            ShowPublicMailForm();
        }

        /// <summary>
        /// Same single-instance pattern as the other Show… methods, here for FrmMessages.
        /// </summary>
        private void ShowPublicMailForm()
        {
            if (!FrmMessages.IsOpen)
            {
                FrmMessages frm = new FrmMessages();
                frm.MdiParent = this;
                frm.Show();
                Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(45));
            }
            else
            {
                foreach (Control ctl in Program.MainForm.pnlTaskBar.Controls)
                {
                    if (ctl is SRadioButton && ctl.Tag as Form is FrmMessages)
                    {
                        (ctl as SRadioButton).Checked = true;
                    }
                }
            }
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.facebook.com/examplebooks");
        }

        private void pnlTaskBar_Paint(object sender, PaintEventArgs e)
        {
        }
        private void btnUpdateBookList_Click(object sender, EventArgs e)
        {
            ShowUpdateBookListForm();
        }

        /// <summary>
        /// Both dialogs are created up front, though the question is shown only when a book list is
        /// open. Declining returns without updating; accepting closes the open list before the
        /// modal update window runs.
        /// </summary>
        private void ShowUpdateBookListForm()
        {
            FrmMessage frmMsg = new FrmMessage(Languages.GetTextByCode(46), true, 500, Languages.GetTextByCode(47), MessageIcon.Question);
            FrmUpdateList frm = new FrmUpdateList();
            if (FrmBookList.IsOpen)
            {
                if (frmMsg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    foreach (Form frmOpen in Application.OpenForms)
                    {
                        if (frmOpen is FrmBookList)
                        {
                            frmOpen.Close();
                            // Closing removes the form from Application.OpenForms, and continuing
                            // the foreach over the changed collection would throw, so the loop
                            // stops here.
                            break;
                        }
                    }
                }
            }
            frm.ShowDialog();
        }

        private void btnAndroid_Click(object sender, EventArgs e)
        {
            // Wired to the Android submenu item; the address goes through OpenLink.
            OpenLink("https://play.google.com/store/apps/developer?id=Example+Books");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Wired to the iOS submenu item; the address goes through OpenLink.
            OpenLink("https://itunes.apple.com/us/artist/example-books/id000000000");
        }

        private void btnAndroid_MouseEnter(object sender, EventArgs e)
        {
        }

        private void button3_MouseEnter(object sender, EventArgs e)
        {
        }

        private void btnAndroid_MouseLeave(object sender, EventArgs e)
        {
        }

        private void FrmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Sets IsNew to 0 on every row of Books. The using blocks close the connection even if the
        /// update throws.
        /// </summary>
        private void btnIsNew_Click(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmdUpdate = new OleDbCommand("UPDATE Books Set IsNew =0"))
                {
                    cmdUpdate.Connection = conn;
                    conn.Open();
                    cmdUpdate.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        private void btnResetDate_Click(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmdUpdate = new OleDbCommand("UPDATE Books Set Update_Date = '06/16/2014'"))
                {
                    cmdUpdate.Connection = conn;
                    conn.Open();
                    cmdUpdate.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        private void btnSelectLanguage_Click(object sender, EventArgs e)
        {
        }

        private void exitSToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnClose_Click(null, null);
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        private void programSToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void selectfontSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the saved program font when that can be read; any failure
            // leaves the dialog's default font.
            FontDialog fontDialog = new FontDialog();
            try
            {
                fontDialog.Font = Registery.ProgramFont;
            }
            catch { }
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Each constructor throws if the chosen family cannot draw that style, so a
                    // font that lacks bold, italic, regular, strikeout or underline falls into the
                    // catch below and is never saved. The created fonts are only probes, disposed at
                    // once; only the dialog's own font is stored.
                    new Font(fontDialog.Font.Name, fontDialog.Font.Size, FontStyle.Bold).Dispose();
                    new Font(fontDialog.Font.Name, fontDialog.Font.Size, FontStyle.Italic).Dispose();
                    new Font(fontDialog.Font.Name, fontDialog.Font.Size, FontStyle.Regular).Dispose();
                    new Font(fontDialog.Font.Name, fontDialog.Font.Size, FontStyle.Strikeout).Dispose();
                    new Font(fontDialog.Font.Name, fontDialog.Font.Size, FontStyle.Underline).Dispose();
                    // Stored only after every probe has succeeded, then applied again to all open
                    // windows.
                    Registery.ProgramFont = fontDialog.Font;
                    RefreshAllFormInterfaces();
                }
                catch
                {
                    FrmMessage frmMsg = new FrmMessage(Languages.GetTextByCode(54), false, 650, Languages.GetTextByCode(55), MessageIcon.Warning);
                    frmMsg.ShowDialog();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            WebClient wc = new WebClient();
            wc.Encoding = Encoding.UTF8;
            string address = UrlAddress.BookUpdate("1375299000");
            string result = wc.DownloadString(address);
            JsonBooks data = new JsonBooks();
            data = JsonConvert.DeserializeObject<JsonBooks>(result);
            foreach (JsonBook_BasicInformations item in data.updates)
                MessageBox.Show(item.Name);

        }

        /// <summary>
        /// Opens a new authors window on each call, as an MDI child without a taskbar button.
        /// </summary>
        private void btnAuthorsAndTranslators_Click(object sender, EventArgs e)
        {
            FrmAuthorsAndTranslators frm = new FrmAuthorsAndTranslators();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Sets Available to 0 on every row of Books.
        /// </summary>
        private void sButton1_Click(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmdUpdate = new OleDbCommand("UPDATE Books Set Available =0"))
                {
                    cmdUpdate.Connection = conn;
                    conn.Open();
                    cmdUpdate.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void tsmiBookList_Click(object sender, EventArgs e)
        {
            ShowBookListForm();
        }

        private void tsmiUpdateBooklist_Click(object sender, EventArgs e)
        {
            ShowUpdateBookListForm();
        }

        private void tsmiUsersNotes_Click(object sender, EventArgs e)
        {
            ShowUsersNotesForm();
        }

        private void tsmiPublicMail_Click(object sender, EventArgs e)
        {
            ShowPublicMailForm();
        }

        private void tsmiNews_Click(object sender, EventArgs e)
        {
            ShowNewsForm();
        }

        private void tsmiBackupAndRestore_Click(object sender, EventArgs e)
        {
            ShowBackupAndRestoreForm();

        }

        private void tsmiUpdate_Click(object sender, EventArgs e)
        {
            ShowUpdateForm();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            CloseApp();
        }

        /// <summary>
        /// Deletes every row of Books.
        /// </summary>
        private void sButton2_Click(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmdUpdate = new OleDbCommand("DELETE FROM Books "))
                {
                    cmdUpdate.Connection = conn;
                    conn.Open();
                    cmdUpdate.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        private void ExitSToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            CloseApp();
        }

        private void tsmiMisatixWebsite_Click(object sender, EventArgs e)
        {
            // Each links entry passes a fixed address to OpenLink.
            OpenLink("http://www.examplebooks.example/");
        }

        private void tsmiMisatixFaceBook_Click(object sender, EventArgs e)
        {
            OpenLink("https://www.facebook.com/examplebooks");
        }

        private void tsmiMisatixTwitter_Click(object sender, EventArgs e)
        {
            OpenLink("https://twitter.com/examplebooks");
        }

        private void tsmiMisatixYoutube_Click(object sender, EventArgs e)
        {
            OpenLink("https://www.youtube.com/user/examplebooks");
        }

        private void tsmiMisatixRss_Click(object sender, EventArgs e)
        {
            OpenLink("http://examplebooks.example/feed/fa/index.xml");
        }

        /// <summary>
        /// Deletes every row of Authors.
        /// </summary>
        private void btnDeleteAuthors_Click(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand cmdUpdate = new OleDbCommand("DELETE FROM Authors "))
                {
                    cmdUpdate.Connection = conn;
                    conn.Open();
                    cmdUpdate.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        private void tsmiTelegram_Click(object sender, EventArgs e)
        {
            OpenLink("http://telegram.me/examplebooks");
        }

        private void tnsiNewsletter_Click(object sender, EventArgs e)
        {
            OpenLink("http://examplebooks.us10.list-manage.com/subscribe?u=YOUR_LIST_USER_ID&id=YOUR_LIST_ID");
        }

        /// <summary>
        /// Opens the address in the system's browser. Mono on Linux does not hand an address
        /// given to Process.Start on to the browser, so there it goes to xdg-open.
        /// </summary>
        internal static void OpenLink(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + url + "\"");
            else
                Process.Start(url);
        }

        private void RdoNormalScreenMode_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnSwitchWindows_Click(object sender, EventArgs e)
        {
            FrmSwitchForms frm = new FrmSwitchForms();
            // Not modal: Mono closes no other window (a record's close) while a modal one is active.
            frm.Show(this);
        }

        /// <summary>
        /// Highlights the first open-book entry whose form reports Focused, then stops; the other
        /// entries keep their colors.
        /// </summary>
        private void menuStripOpenBooks_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripMenuItem item in tsmiOpenBooks.DropDownItems)
            {
                if ((item.Tag as Form).Focused)
                {
                    item.BackColor = Color.SkyBlue;
                    return;
                }
            }

        }
        /// <summary>
        /// Shows or hides the taskbar shortcut that activates the book list.
        /// </summary>
        public void ShowBookListButton(bool showButton)
        {
            btnFocusOnBookList.Visible = showButton;
        }
        private void btnFocusOnBookList_Click(object sender, EventArgs e)
        {
            FrmBookList.OpenedBookListForm.Activate();
        }

        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            // Each click opens another search window with its own taskbar button, and an open one
            // is not reused; SearchSToolStripMenuItem_Click does the same.
            FrmSearchInBooks frm = new FrmSearchInBooks();
            frm.MdiParent = this;
            frm.Show();
            Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(16));
        }

        private void SearchSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSearchInBooks frm = new FrmSearchInBooks();
            frm.MdiParent = this;
            frm.Show();
            Program.MainForm.SetFormToTaskBar(frm, Languages.GetTextByCode(16));
        }

        private void FrmMain_Enter(object sender, EventArgs e)
        {

        }

        private void FrmMain_Activated(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns the tray icon, tray menu, tooltip and
            // image list. Controls in this.Controls are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// IsMdiContainer creates the MdiClient that Load looks up. MdiWindowListItem is filled only on
        /// the form's MainMenuStrip (menuStrip1), so tsmiOpenBooks holds just the entries added by
        /// AddToOpenBookMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.imageList_Tskbar = new ImageList(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.contextMenuStripNotify = new ContextMenuStrip(this.components);
            this.returnToPrograSToolStripMenuItem = new SToolStripMenuItem();
            this.HideProgramSToolStripMenuItem = new SToolStripMenuItem();
            this.exitSToolStripMenuItem1 = new SToolStripMenuItem();
            this.notifyIcon = new NotifyIcon(this.components);
            this.pnlTaskBar = new Panel();
            this.menuStripOpenBooks = new MenuStrip();
            this.tsmiOpenBooks = new SToolStripMenuItem();
            this.btnFocusOnBookList = new Button();
            this.btnSwitchWindows = new Button();
            this.label1 = new SLabel();
            this.btnScreenMode = new SButton();
            this.pnlScreen = new Panel();
            this.RdoNormalScreenMode = new SRadioButton();
            this.rdoFullScreen_NormalMode = new SRadioButton();
            this.rdoFullScreen_FullMode = new SRadioButton();
            this.panel1 = new Panel();
            this.menuStrip1 = new MenuStrip();
            this.booksSToolStripMenuItem = new SToolStripMenuItem();
            this.tsmiBookList = new SToolStripMenuItem();
            this.tsmiUpdateBooklist = new SToolStripMenuItem();
            this.tsmiAuthors = new SToolStripMenuItem();
            this.tsmiQuran = new SToolStripMenuItem();
            this.tsmiSearch = new SToolStripMenuItem();
            this.tsmiUsersNotes = new SToolStripMenuItem();
            this.tsmiPublicMail = new SToolStripMenuItem();
            this.tsmiNews = new SToolStripMenuItem();
            this.tsmiBackupAndRestore = new SToolStripMenuItem();
            this.tsmiUpdate = new SToolStripMenuItem();
            this.tsmiAndroidVersion = new SToolStripMenuItem();
            this.androidToolStripMenuItem = new SToolStripMenuItem();
            this.tsmiIosVersion = new SToolStripMenuItem();
            this.iOSToolStripMenuItem = new SToolStripMenuItem();
            this.tsmiExit = new SToolStripMenuItem();
            this.SearchSToolStripMenuItem = new SToolStripMenuItem();
            this.notesSToolStripMenuItem = new SToolStripMenuItem();
            this.noteManagerSToolStripMenuItem = new SToolStripMenuItem();
            this.newNoteSToolStripMenuItem = new SToolStripMenuItem();
            this.programSToolStripMenuItem = new SToolStripMenuItem();
            this.updateSToolStripMenuItem = new SToolStripMenuItem();
            this.toolStripMenuItem2 = new SToolStripMenuItem();
            this.backupAndRestoreSToolStripMenuItem = new SToolStripMenuItem();
            this.selectfontSToolStripMenuItem = new SToolStripMenuItem();
            this.languagesToolStripMenuItem = new SToolStripMenuItem();
            this.linksSToolStripMenuItem = new SToolStripMenuItem();
            this.tsmiMisatixWebsite = new SToolStripMenuItem();
            this.tsmiMisatixRss = new SToolStripMenuItem();
            this.tnsiNewsletter = new SToolStripMenuItem();
            this.tsmiMisatixFaceBook = new SToolStripMenuItem();
            this.tsmiMisatixTwitter = new SToolStripMenuItem();
            this.tsmiMisatixYoutube = new SToolStripMenuItem();
            this.tsmiTelegram = new SToolStripMenuItem();
            this.helpSToolStripMenuItem = new SToolStripMenuItem();
            this.helpSToolStripMenuItem1 = new SToolStripMenuItem();
            this.aboutSToolStripMenuItem = new SToolStripMenuItem();
            this.ExitSToolStripMenuItem = new SToolStripMenuItem();
            this.btnResetAvailibility = new SButton();
            this.btnIsNew = new SButton();
            this.btnDeleteBooks = new SButton();
            this.pnlSettings = new Panel();
            this.btnDeleteAuthors = new SButton();
            this.contextMenuStripNotify.SuspendLayout();
            this.pnlTaskBar.SuspendLayout();
            this.menuStripOpenBooks.SuspendLayout();
            this.pnlScreen.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList_Tskbar
            // 
            this.imageList_Tskbar.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Tskbar.ImageStream")));
            this.imageList_Tskbar.TransparentColor = Color.Transparent;
            this.imageList_Tskbar.Images.SetKeyName(0, "type_list.png");
            this.imageList_Tskbar.Images.SetKeyName(1, "book_taskBar_Icon.png");
            this.imageList_Tskbar.Images.SetKeyName(2, "applications_internet2.png");
            this.imageList_Tskbar.Images.SetKeyName(3, "paper9-32-4.png");
            this.imageList_Tskbar.Images.SetKeyName(4, "knode2.png");
            this.imageList_Tskbar.Images.SetKeyName(5, "message2 copy.png");
            this.imageList_Tskbar.Images.SetKeyName(6, "1340385162_Help-File.png");
            this.imageList_Tskbar.Images.SetKeyName(7, "search 25.png");
            // 
            // contextMenuStripNotify
            // 
            resources.ApplyResources(this.contextMenuStripNotify, "contextMenuStripNotify");
            this.contextMenuStripNotify.Items.AddRange(new ToolStripItem[] {
            this.returnToPrograSToolStripMenuItem,
            this.HideProgramSToolStripMenuItem,
            this.exitSToolStripMenuItem1});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // returnToPrograSToolStripMenuItem
            // 
            this.returnToPrograSToolStripMenuItem.Name = "returnToPrograSToolStripMenuItem";
            resources.ApplyResources(this.returnToPrograSToolStripMenuItem, "returnToPrograSToolStripMenuItem");
            this.returnToPrograSToolStripMenuItem.TextCode = 48;
            this.returnToPrograSToolStripMenuItem.Click += new EventHandler(this.returnToPrograSToolStripMenuItem_Click);
            // 
            // HideProgramSToolStripMenuItem
            // 
            this.HideProgramSToolStripMenuItem.Name = "HideProgramSToolStripMenuItem";
            resources.ApplyResources(this.HideProgramSToolStripMenuItem, "HideProgramSToolStripMenuItem");
            this.HideProgramSToolStripMenuItem.TextCode = 49;
            this.HideProgramSToolStripMenuItem.Click += new EventHandler(this.HideProgramSToolStripMenuItem_Click);
            // 
            // exitSToolStripMenuItem1
            // 
            this.exitSToolStripMenuItem1.Name = "exitSToolStripMenuItem1";
            resources.ApplyResources(this.exitSToolStripMenuItem1, "exitSToolStripMenuItem1");
            this.exitSToolStripMenuItem1.TextCode = 50;
            this.exitSToolStripMenuItem1.Click += new EventHandler(this.exitSToolStripMenuItem1_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotify;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.DoubleClick += new EventHandler(this.notifyIcon_DoubleClick);
            this.notifyIcon.MouseDoubleClick += new MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // pnlTaskBar
            // 
            this.pnlTaskBar.BackColor = Color.FromArgb(240, 240, 230);
            this.pnlTaskBar.Controls.Add(this.menuStripOpenBooks);
            this.pnlTaskBar.Controls.Add(this.btnFocusOnBookList);
            this.pnlTaskBar.Controls.Add(this.btnSwitchWindows);
            this.pnlTaskBar.Controls.Add(this.label1);
            this.pnlTaskBar.Controls.Add(this.btnScreenMode);
            resources.ApplyResources(this.pnlTaskBar, "pnlTaskBar");
            this.pnlTaskBar.Name = "pnlTaskBar";
            this.pnlTaskBar.Paint += new PaintEventHandler(this.pnlTaskBar_Paint);
            // 
            // menuStripOpenBooks
            // 
            this.menuStripOpenBooks.BackColor = Color.Transparent;
            resources.ApplyResources(this.menuStripOpenBooks, "menuStripOpenBooks");
            this.menuStripOpenBooks.Items.AddRange(new ToolStripItem[] {
            this.tsmiOpenBooks});
            this.menuStripOpenBooks.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStripOpenBooks.MdiWindowListItem = this.tsmiOpenBooks;
            this.menuStripOpenBooks.Name = "menuStripOpenBooks";
            this.menuStripOpenBooks.ItemClicked += new ToolStripItemClickedEventHandler(this.menuStripOpenBooks_ItemClicked);
            // 
            // tsmiOpenBooks
            // 
            this.tsmiOpenBooks.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsmiOpenBooks, "tsmiOpenBooks");
            this.tsmiOpenBooks.Name = "tsmiOpenBooks";
            this.tsmiOpenBooks.TextCode = 27;
            // 
            // btnFocusOnBookList
            // 
            resources.ApplyResources(this.btnFocusOnBookList, "btnFocusOnBookList");
            this.btnFocusOnBookList.Name = "btnFocusOnBookList";
            this.btnFocusOnBookList.UseVisualStyleBackColor = true;
            this.btnFocusOnBookList.Click += new EventHandler(this.btnFocusOnBookList_Click);
            // 
            // btnSwitchWindows
            // 
            resources.ApplyResources(this.btnSwitchWindows, "btnSwitchWindows");
            this.btnSwitchWindows.Name = "btnSwitchWindows";
            this.btnSwitchWindows.UseVisualStyleBackColor = true;
            this.btnSwitchWindows.Click += new EventHandler(this.btnSwitchWindows_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.TextCode = 0;
            // 
            // btnScreenMode
            // 
            resources.ApplyResources(this.btnScreenMode, "btnScreenMode");
            this.btnScreenMode.FlatAppearance.BorderSize = 0;
            this.btnScreenMode.Name = "btnScreenMode";
            this.btnScreenMode.TextCode = 0;
            this.btnScreenMode.UseVisualStyleBackColor = true;
            this.btnScreenMode.Click += new EventHandler(this.btnScreenMode_Click);
            // 
            // pnlScreen
            // 
            resources.ApplyResources(this.pnlScreen, "pnlScreen");
            this.pnlScreen.BackColor = Color.White;
            this.pnlScreen.BorderStyle = BorderStyle.FixedSingle;
            this.pnlScreen.Controls.Add(this.RdoNormalScreenMode);
            this.pnlScreen.Controls.Add(this.rdoFullScreen_NormalMode);
            this.pnlScreen.Controls.Add(this.rdoFullScreen_FullMode);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Leave += new EventHandler(this.pnlScreen_Leave);
            // 
            // RdoNormalScreenMode
            // 
            resources.ApplyResources(this.RdoNormalScreenMode, "RdoNormalScreenMode");
            this.RdoNormalScreenMode.Checked = true;
            this.RdoNormalScreenMode.Name = "RdoNormalScreenMode";
            this.RdoNormalScreenMode.TabStop = true;
            this.RdoNormalScreenMode.TextCode = 31;
            this.RdoNormalScreenMode.UseVisualStyleBackColor = true;
            this.RdoNormalScreenMode.CheckedChanged += new EventHandler(this.RdoNormalScreenMode_CheckedChanged);
            this.RdoNormalScreenMode.KeyDown += new KeyEventHandler(this.RdoNormalScreenMode_KeyDown);
            // 
            // rdoFullScreen_NormalMode
            // 
            resources.ApplyResources(this.rdoFullScreen_NormalMode, "rdoFullScreen_NormalMode");
            this.rdoFullScreen_NormalMode.Name = "rdoFullScreen_NormalMode";
            this.rdoFullScreen_NormalMode.TextCode = 30;
            this.rdoFullScreen_NormalMode.UseVisualStyleBackColor = true;
            this.rdoFullScreen_NormalMode.CheckedChanged += new EventHandler(this.rdoFullScreen_NormalMode_CheckedChanged);
            // 
            // rdoFullScreen_FullMode
            // 
            resources.ApplyResources(this.rdoFullScreen_FullMode, "rdoFullScreen_FullMode");
            this.rdoFullScreen_FullMode.Name = "rdoFullScreen_FullMode";
            this.rdoFullScreen_FullMode.TextCode = 29;
            this.rdoFullScreen_FullMode.UseVisualStyleBackColor = true;
            this.rdoFullScreen_FullMode.CheckedChanged += new EventHandler(this.rdoFullScreen_FullMode_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = Color.FromArgb(241, 241, 241);
            this.menuStrip1.ImageScalingSize = new Size(32, 32);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.booksSToolStripMenuItem,
            this.SearchSToolStripMenuItem,
            this.notesSToolStripMenuItem,
            this.programSToolStripMenuItem,
            this.languagesToolStripMenuItem,
            this.linksSToolStripMenuItem,
            this.helpSToolStripMenuItem,
            this.ExitSToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // booksSToolStripMenuItem
            // 
            this.booksSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiBookList,
            this.tsmiUpdateBooklist,
            this.tsmiAuthors,
            this.tsmiQuran,
            this.tsmiSearch,
            this.tsmiUsersNotes,
            this.tsmiPublicMail,
            this.tsmiNews,
            this.tsmiBackupAndRestore,
            this.tsmiUpdate,
            this.tsmiAndroidVersion,
            this.tsmiIosVersion,
            this.tsmiExit});
            resources.ApplyResources(this.booksSToolStripMenuItem, "booksSToolStripMenuItem");
            this.booksSToolStripMenuItem.Margin = new Padding(20, 0, 0, 0);
            this.booksSToolStripMenuItem.Name = "booksSToolStripMenuItem";
            this.booksSToolStripMenuItem.TextCode = 1;
            // 
            // tsmiBookList
            // 
            this.tsmiBookList.BackColor = Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.tsmiBookList, "tsmiBookList");
            this.tsmiBookList.Name = "tsmiBookList";
            this.tsmiBookList.TextCode = 2;
            this.tsmiBookList.Click += new EventHandler(this.tsmiBookList_Click);
            // 
            // tsmiUpdateBooklist
            // 
            this.tsmiUpdateBooklist.BackColor = Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.tsmiUpdateBooklist, "tsmiUpdateBooklist");
            this.tsmiUpdateBooklist.Name = "tsmiUpdateBooklist";
            this.tsmiUpdateBooklist.TextCode = 3;
            this.tsmiUpdateBooklist.Click += new EventHandler(this.tsmiUpdateBooklist_Click);
            // 
            // tsmiAuthors
            // 
            this.tsmiAuthors.BackColor = Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.tsmiAuthors, "tsmiAuthors");
            this.tsmiAuthors.Name = "tsmiAuthors";
            this.tsmiAuthors.TextCode = 56;
            this.tsmiAuthors.Click += new EventHandler(this.btnAuthorsAndTranslators_Click);
            // 
            // tsmiQuran
            // 
            this.tsmiQuran.BackColor = Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.tsmiQuran, "tsmiQuran");
            this.tsmiQuran.Name = "tsmiQuran";
            this.tsmiQuran.TextCode = 57;
            // 
            // tsmiSearch
            // 
            this.tsmiSearch.BackColor = Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.tsmiSearch, "tsmiSearch");
            this.tsmiSearch.Name = "tsmiSearch";
            this.tsmiSearch.TextCode = 16;
            this.tsmiSearch.Click += new EventHandler(this.tsmiSearch_Click);
            // 
            // tsmiUsersNotes
            // 
            this.tsmiUsersNotes.BackColor = Color.FromArgb(224, 230, 210);
            resources.ApplyResources(this.tsmiUsersNotes, "tsmiUsersNotes");
            this.tsmiUsersNotes.Name = "tsmiUsersNotes";
            this.tsmiUsersNotes.TextCode = 18;
            this.tsmiUsersNotes.Click += new EventHandler(this.tsmiUsersNotes_Click);
            // 
            // tsmiPublicMail
            // 
            this.tsmiPublicMail.BackColor = Color.FromArgb(224, 230, 210);
            resources.ApplyResources(this.tsmiPublicMail, "tsmiPublicMail");
            this.tsmiPublicMail.Name = "tsmiPublicMail";
            this.tsmiPublicMail.TextCode = 20;
            this.tsmiPublicMail.Click += new EventHandler(this.tsmiPublicMail_Click);
            // 
            // tsmiNews
            // 
            this.tsmiNews.BackColor = Color.FromArgb(224, 230, 210);
            resources.ApplyResources(this.tsmiNews, "tsmiNews");
            this.tsmiNews.Name = "tsmiNews";
            this.tsmiNews.TextCode = 19;
            this.tsmiNews.Click += new EventHandler(this.tsmiNews_Click);
            // 
            // tsmiBackupAndRestore
            // 
            this.tsmiBackupAndRestore.BackColor = Color.FromArgb(231, 243, 250);
            resources.ApplyResources(this.tsmiBackupAndRestore, "tsmiBackupAndRestore");
            this.tsmiBackupAndRestore.Name = "tsmiBackupAndRestore";
            this.tsmiBackupAndRestore.TextCode = 21;
            this.tsmiBackupAndRestore.Click += new EventHandler(this.tsmiBackupAndRestore_Click);
            // 
            // tsmiUpdate
            // 
            this.tsmiUpdate.BackColor = Color.FromArgb(231, 243, 250);
            resources.ApplyResources(this.tsmiUpdate, "tsmiUpdate");
            this.tsmiUpdate.Name = "tsmiUpdate";
            this.tsmiUpdate.TextCode = 22;
            this.tsmiUpdate.Click += new EventHandler(this.tsmiUpdate_Click);
            // 
            // tsmiAndroidVersion
            // 
            this.tsmiAndroidVersion.BackColor = Color.FromArgb(242, 248, 224);
            this.tsmiAndroidVersion.DropDownItems.AddRange(new ToolStripItem[] {
            this.androidToolStripMenuItem});
            resources.ApplyResources(this.tsmiAndroidVersion, "tsmiAndroidVersion");
            this.tsmiAndroidVersion.Name = "tsmiAndroidVersion";
            this.tsmiAndroidVersion.TextCode = 59;
            // 
            // androidToolStripMenuItem
            // 
            resources.ApplyResources(this.androidToolStripMenuItem, "androidToolStripMenuItem");
            this.androidToolStripMenuItem.Name = "androidToolStripMenuItem";
            this.androidToolStripMenuItem.TextCode = 0;
            this.androidToolStripMenuItem.Click += new EventHandler(this.btnAndroid_Click);
            // 
            // tsmiIosVersion
            // 
            this.tsmiIosVersion.BackColor = Color.FromArgb(242, 248, 224);
            this.tsmiIosVersion.DropDownItems.AddRange(new ToolStripItem[] {
            this.iOSToolStripMenuItem});
            resources.ApplyResources(this.tsmiIosVersion, "tsmiIosVersion");
            this.tsmiIosVersion.Name = "tsmiIosVersion";
            this.tsmiIosVersion.TextCode = 60;
            // 
            // iOSToolStripMenuItem
            // 
            resources.ApplyResources(this.iOSToolStripMenuItem, "iOSToolStripMenuItem");
            this.iOSToolStripMenuItem.Name = "iOSToolStripMenuItem";
            this.iOSToolStripMenuItem.TextCode = 0;
            this.iOSToolStripMenuItem.Click += new EventHandler(this.button3_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.BackColor = Color.FromArgb(254, 224, 225);
            this.tsmiExit.Name = "tsmiExit";
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.TextCode = 26;
            this.tsmiExit.Click += new EventHandler(this.tsmiExit_Click);
            // 
            // SearchSToolStripMenuItem
            // 
            resources.ApplyResources(this.SearchSToolStripMenuItem, "SearchSToolStripMenuItem");
            this.SearchSToolStripMenuItem.Margin = new Padding(40, 0, 0, 0);
            this.SearchSToolStripMenuItem.Name = "SearchSToolStripMenuItem";
            this.SearchSToolStripMenuItem.TextCode = 16;
            this.SearchSToolStripMenuItem.Click += new EventHandler(this.SearchSToolStripMenuItem_Click);
            // 
            // notesSToolStripMenuItem
            // 
            this.notesSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.noteManagerSToolStripMenuItem,
            this.newNoteSToolStripMenuItem});
            resources.ApplyResources(this.notesSToolStripMenuItem, "notesSToolStripMenuItem");
            this.notesSToolStripMenuItem.Margin = new Padding(40, 0, 0, 0);
            this.notesSToolStripMenuItem.Name = "notesSToolStripMenuItem";
            this.notesSToolStripMenuItem.TextCode = 6;
            // 
            // noteManagerSToolStripMenuItem
            // 
            resources.ApplyResources(this.noteManagerSToolStripMenuItem, "noteManagerSToolStripMenuItem");
            this.noteManagerSToolStripMenuItem.Name = "noteManagerSToolStripMenuItem";
            this.noteManagerSToolStripMenuItem.TextCode = 7;
            this.noteManagerSToolStripMenuItem.Click += new EventHandler(this.noteManagerSToolStripMenuItem_Click);
            // 
            // newNoteSToolStripMenuItem
            // 
            resources.ApplyResources(this.newNoteSToolStripMenuItem, "newNoteSToolStripMenuItem");
            this.newNoteSToolStripMenuItem.Name = "newNoteSToolStripMenuItem";
            this.newNoteSToolStripMenuItem.TextCode = 8;
            this.newNoteSToolStripMenuItem.Click += new EventHandler(this.newNoteSToolStripMenuItem_Click);
            // 
            // programSToolStripMenuItem
            // 
            this.programSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.updateSToolStripMenuItem,
            this.toolStripMenuItem2,
            this.backupAndRestoreSToolStripMenuItem,
            this.selectfontSToolStripMenuItem});
            resources.ApplyResources(this.programSToolStripMenuItem, "programSToolStripMenuItem");
            this.programSToolStripMenuItem.Margin = new Padding(20, 0, 0, 0);
            this.programSToolStripMenuItem.Name = "programSToolStripMenuItem";
            this.programSToolStripMenuItem.TextCode = 9;
            this.programSToolStripMenuItem.Click += new EventHandler(this.programSToolStripMenuItem_Click);
            // 
            // updateSToolStripMenuItem
            // 
            this.updateSToolStripMenuItem.BackColor = Color.FromArgb(240, 240, 230);
            resources.ApplyResources(this.updateSToolStripMenuItem, "updateSToolStripMenuItem");
            this.updateSToolStripMenuItem.Name = "updateSToolStripMenuItem";
            this.updateSToolStripMenuItem.TextCode = 11;
            this.updateSToolStripMenuItem.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.BackColor = Color.FromArgb(240, 240, 230);
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.TextCode = 61;
            this.toolStripMenuItem2.Click += new EventHandler(this.btnContactUs_Click);
            // 
            // backupAndRestoreSToolStripMenuItem
            // 
            this.backupAndRestoreSToolStripMenuItem.BackColor = Color.FromArgb(235, 244, 222);
            resources.ApplyResources(this.backupAndRestoreSToolStripMenuItem, "backupAndRestoreSToolStripMenuItem");
            this.backupAndRestoreSToolStripMenuItem.Name = "backupAndRestoreSToolStripMenuItem";
            this.backupAndRestoreSToolStripMenuItem.TextCode = 10;
            this.backupAndRestoreSToolStripMenuItem.Click += new EventHandler(this.btnBackup_Click);
            // 
            // selectfontSToolStripMenuItem
            // 
            this.selectfontSToolStripMenuItem.BackColor = Color.FromArgb(221, 233, 220);
            resources.ApplyResources(this.selectfontSToolStripMenuItem, "selectfontSToolStripMenuItem");
            this.selectfontSToolStripMenuItem.Name = "selectfontSToolStripMenuItem";
            this.selectfontSToolStripMenuItem.TextCode = 53;
            this.selectfontSToolStripMenuItem.Click += new EventHandler(this.selectfontSToolStripMenuItem_Click);
            // 
            // languagesToolStripMenuItem
            // 
            resources.ApplyResources(this.languagesToolStripMenuItem, "languagesToolStripMenuItem");
            this.languagesToolStripMenuItem.Margin = new Padding(20, 0, 0, 0);
            this.languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
            this.languagesToolStripMenuItem.TextCode = 0;
            // 
            // linksSToolStripMenuItem
            // 
            this.linksSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMisatixWebsite,
            this.tsmiMisatixRss,
            this.tnsiNewsletter,
            this.tsmiMisatixFaceBook,
            this.tsmiMisatixTwitter,
            this.tsmiMisatixYoutube,
            this.tsmiTelegram});
            resources.ApplyResources(this.linksSToolStripMenuItem, "linksSToolStripMenuItem");
            this.linksSToolStripMenuItem.Margin = new Padding(20, 0, 0, 0);
            this.linksSToolStripMenuItem.Name = "linksSToolStripMenuItem";
            this.linksSToolStripMenuItem.TextCode = 62;
            // 
            // tsmiMisatixWebsite
            // 
            this.tsmiMisatixWebsite.BackColor = Color.FromArgb(240, 240, 230);
            resources.ApplyResources(this.tsmiMisatixWebsite, "tsmiMisatixWebsite");
            this.tsmiMisatixWebsite.Name = "tsmiMisatixWebsite";
            this.tsmiMisatixWebsite.TextCode = 63;
            this.tsmiMisatixWebsite.Click += new EventHandler(this.tsmiMisatixWebsite_Click);
            // 
            // tsmiMisatixRss
            // 
            this.tsmiMisatixRss.BackColor = Color.FromArgb(240, 240, 230);
            resources.ApplyResources(this.tsmiMisatixRss, "tsmiMisatixRss");
            this.tsmiMisatixRss.Name = "tsmiMisatixRss";
            this.tsmiMisatixRss.TextCode = 64;
            this.tsmiMisatixRss.Click += new EventHandler(this.tsmiMisatixRss_Click);
            // 
            // tnsiNewsletter
            // 
            this.tnsiNewsletter.BackColor = Color.FromArgb(240, 240, 230);
            resources.ApplyResources(this.tnsiNewsletter, "tnsiNewsletter");
            this.tnsiNewsletter.Name = "tnsiNewsletter";
            this.tnsiNewsletter.TextCode = 65;
            this.tnsiNewsletter.Click += new EventHandler(this.tnsiNewsletter_Click);
            // 
            // tsmiMisatixFaceBook
            // 
            this.tsmiMisatixFaceBook.BackColor = Color.FromArgb(221, 233, 220);
            resources.ApplyResources(this.tsmiMisatixFaceBook, "tsmiMisatixFaceBook");
            this.tsmiMisatixFaceBook.Name = "tsmiMisatixFaceBook";
            this.tsmiMisatixFaceBook.TextCode = 66;
            this.tsmiMisatixFaceBook.Click += new EventHandler(this.tsmiMisatixFaceBook_Click);
            // 
            // tsmiMisatixTwitter
            // 
            this.tsmiMisatixTwitter.BackColor = Color.FromArgb(221, 233, 220);
            resources.ApplyResources(this.tsmiMisatixTwitter, "tsmiMisatixTwitter");
            this.tsmiMisatixTwitter.Name = "tsmiMisatixTwitter";
            this.tsmiMisatixTwitter.TextCode = 67;
            this.tsmiMisatixTwitter.Click += new EventHandler(this.tsmiMisatixTwitter_Click);
            // 
            // tsmiMisatixYoutube
            // 
            this.tsmiMisatixYoutube.BackColor = Color.FromArgb(221, 233, 220);
            resources.ApplyResources(this.tsmiMisatixYoutube, "tsmiMisatixYoutube");
            this.tsmiMisatixYoutube.Name = "tsmiMisatixYoutube";
            this.tsmiMisatixYoutube.TextCode = 68;
            this.tsmiMisatixYoutube.Click += new EventHandler(this.tsmiMisatixYoutube_Click);
            // 
            // tsmiTelegram
            // 
            this.tsmiTelegram.BackColor = Color.FromArgb(245, 234, 212);
            resources.ApplyResources(this.tsmiTelegram, "tsmiTelegram");
            this.tsmiTelegram.Name = "tsmiTelegram";
            this.tsmiTelegram.TextCode = 69;
            this.tsmiTelegram.Click += new EventHandler(this.tsmiTelegram_Click);
            // 
            // helpSToolStripMenuItem
            // 
            this.helpSToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.helpSToolStripMenuItem1,
            this.aboutSToolStripMenuItem});
            resources.ApplyResources(this.helpSToolStripMenuItem, "helpSToolStripMenuItem");
            this.helpSToolStripMenuItem.Margin = new Padding(20, 0, 0, 0);
            this.helpSToolStripMenuItem.Name = "helpSToolStripMenuItem";
            this.helpSToolStripMenuItem.TextCode = 12;
            // 
            // helpSToolStripMenuItem1
            // 
            resources.ApplyResources(this.helpSToolStripMenuItem1, "helpSToolStripMenuItem1");
            this.helpSToolStripMenuItem1.Name = "helpSToolStripMenuItem1";
            this.helpSToolStripMenuItem1.TextCode = 13;
            this.helpSToolStripMenuItem1.Click += new EventHandler(this.helpSToolStripMenuItem1_Click);
            // 
            // aboutSToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutSToolStripMenuItem, "aboutSToolStripMenuItem");
            this.aboutSToolStripMenuItem.Name = "aboutSToolStripMenuItem";
            this.aboutSToolStripMenuItem.TextCode = 14;
            this.aboutSToolStripMenuItem.Click += new EventHandler(this.aboutSToolStripMenuItem_Click);
            // 
            // ExitSToolStripMenuItem
            // 
            resources.ApplyResources(this.ExitSToolStripMenuItem, "ExitSToolStripMenuItem");
            this.ExitSToolStripMenuItem.Name = "ExitSToolStripMenuItem";
            this.ExitSToolStripMenuItem.TextCode = 26;
            this.ExitSToolStripMenuItem.Click += new EventHandler(this.ExitSToolStripMenuItem_Click_1);
            // 
            // btnResetAvailibility
            // 
            resources.ApplyResources(this.btnResetAvailibility, "btnResetAvailibility");
            this.btnResetAvailibility.Name = "btnResetAvailibility";
            this.btnResetAvailibility.TextCode = 0;
            this.btnResetAvailibility.UseVisualStyleBackColor = true;
            this.btnResetAvailibility.Click += new EventHandler(this.sButton1_Click);
            // 
            // btnIsNew
            // 
            resources.ApplyResources(this.btnIsNew, "btnIsNew");
            this.btnIsNew.Name = "btnIsNew";
            this.btnIsNew.TextCode = 0;
            this.btnIsNew.UseVisualStyleBackColor = true;
            this.btnIsNew.Click += new EventHandler(this.btnIsNew_Click);
            // 
            // btnDeleteBooks
            // 
            resources.ApplyResources(this.btnDeleteBooks, "btnDeleteBooks");
            this.btnDeleteBooks.Name = "btnDeleteBooks";
            this.btnDeleteBooks.TextCode = 0;
            this.btnDeleteBooks.UseVisualStyleBackColor = true;
            this.btnDeleteBooks.Click += new EventHandler(this.sButton2_Click);
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.btnDeleteAuthors);
            this.pnlSettings.Controls.Add(this.btnResetAvailibility);
            this.pnlSettings.Controls.Add(this.btnIsNew);
            this.pnlSettings.Controls.Add(this.btnDeleteBooks);
            resources.ApplyResources(this.pnlSettings, "pnlSettings");
            this.pnlSettings.Name = "pnlSettings";
            // 
            // btnDeleteAuthors
            // 
            resources.ApplyResources(this.btnDeleteAuthors, "btnDeleteAuthors");
            this.btnDeleteAuthors.Name = "btnDeleteAuthors";
            this.btnDeleteAuthors.TextCode = 0;
            this.btnDeleteAuthors.UseVisualStyleBackColor = true;
            this.btnDeleteAuthors.Click += new EventHandler(this.btnDeleteAuthors_Click);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlTaskBar);
            this.Controls.Add(this.pnlScreen);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.WindowState = FormWindowState.Maximized;
            this.Activated += new EventHandler(this.FrmMain_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new EventHandler(this.FrmMain_Load);
            this.Paint += new PaintEventHandler(this.FrmMain_Paint);
            this.MouseDown += new MouseEventHandler(this.FrmMain_MouseDown);
            this.Resize += new EventHandler(this.FrmMain_Resize);
            this.contextMenuStripNotify.ResumeLayout(false);
            this.pnlTaskBar.ResumeLayout(false);
            this.pnlTaskBar.PerformLayout();
            this.menuStripOpenBooks.ResumeLayout(false);
            this.menuStripOpenBooks.PerformLayout();
            this.pnlScreen.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
