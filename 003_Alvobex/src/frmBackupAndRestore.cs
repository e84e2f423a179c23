/*
 * A fixed dialog that writes a backup of the program data to a file the user names, and restores a
 * backup the user picks. The backup button passes the file and the Full or DataBaseOnly mode,
 * taken from the two radio buttons, to Backup.FullBackup. The restore button asks for
 * confirmation, calls Backup.Restore, then reloads every table through Program.LoadData. A
 * successful restore sets a flag that FormClosed reads to close an open book list. The static
 * IsOpen is true from construction until the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Backs up the program data and restores a backup.
    /// </summary>
    public class frmBackupAndRestore : FormWithMessageAndMultiLanguageSet
    {
        private bool _mode;
        /// <summary>
        /// Set only after RestoreBackup returns without an exception; after a failed restore it
        /// stays false, so the book list is left open.
        /// </summary>
        private bool _restored;
        private SGroupBox grpBackup;
        private SRadioButton rdoFull;
        private SRadioButton rdoDataBaseOnly;
        private SButton btnBackup;
        private SGroupBox grpRestore;
        private SLabel lblRestore;
        private SButton btnRestore;
        private SButton btnClose;

        public frmBackupAndRestore(bool mode)
        {
            InitializeComponent();
            _mode = mode;
            IsOpen = true;
            // Runs after InitializeComponent so the controls it receives already exist.
            SetControlsTextAndFont(this);
        }

        /// <summary>
        /// After a restore the open book list shows the old data, so it is closed once this
        /// dialog has gone (a window does not close while a modal dialog is shown under Mono).
        /// </summary>
        private void frmBackupAndRestore_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
            FrmBookList bookList = FrmBookList.OpenedBookListForm;
            // BeginInvoke queues the Close on the book list's message loop instead of calling it
            // inside this handler.
            if (_restored && bookList != null)
                bookList.BeginInvoke(new Action(bookList.Close));
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Languages.GetTextByCode(1582);
            // The suggested name carries today's date as year-month-day, so backups listed by name
            // fall in date order.
            dialog.FileName = "Alvobex-" + DateTime.Now.ToString("yyyy-MM-dd") + ".bak";
            // Cancelling the file dialog returns without writing anything.
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                // rdoFull starts checked, so the full mode is used unless the user picks the
                // database-only option.
                Backup.FullBackup(dialog.FileName, rdoFull.Checked ? BackupMode.Full : BackupMode.DataBaseOnly);
                // The cursor is reset before each message, in the catch block too, so the wait
                // cursor does not remain while a message is shown.
                Cursor = Cursors.Default;
                new FrmMessage(Languages.GetTextByCode(1579), false, 450, Languages.GetTextByCode(1570), MessageIcon.Success).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                new FrmMessage(Languages.GetTextByCode(1581) + "\n" + ex.Message, false, 500, Languages.GetTextByCode(1570), MessageIcon.Error).ShowDialog(this);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Languages.GetTextByCode(1582);
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // The confirming message must return OK; any other answer leaves the data untouched.
            if (new FrmMessage(Languages.GetTextByCode(1583), true, 500, Languages.GetTextByCode(1570), MessageIcon.Question).ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                RestoreBackup(dialog.FileName);
                _restored = true;
                Cursor = Cursors.Default;
                new FrmMessage(Languages.GetTextByCode(1580), false, 450, Languages.GetTextByCode(1570), MessageIcon.Success).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                new FrmMessage(Languages.GetTextByCode(1581) + "\n" + ex.Message, false, 500, Languages.GetTextByCode(1570), MessageIcon.Error).ShowDialog(this);
            }
        }

        /// <summary>
        /// Puts the backup's files in place and reloads the tables in the order the program
        /// start uses.
        /// </summary>
        private static void RestoreBackup(string backupFileAddress)
        {
            // Files are replaced first and the tables are read afterwards, so they come from the
            // restored data; if Restore throws, LoadData is not reached.
            Backup.Restore(backupFileAddress);
            Program.LoadData();
        }

        /// <summary>
        /// Captions are given as TextCode numbers rather than Text. btnClose carries
        /// DialogResult.Cancel and is the form's CancelButton, so the button or the Escape key
        /// closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBackup = new SGroupBox();
            this.rdoFull = new SRadioButton();
            this.rdoDataBaseOnly = new SRadioButton();
            this.btnBackup = new SButton();
            this.grpRestore = new SGroupBox();
            this.lblRestore = new SLabel();
            this.btnRestore = new SButton();
            this.btnClose = new SButton();
            this.grpBackup.SuspendLayout();
            this.grpRestore.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBackup
            // 
            this.grpBackup.Controls.Add(this.rdoFull);
            this.grpBackup.Controls.Add(this.rdoDataBaseOnly);
            this.grpBackup.Controls.Add(this.btnBackup);
            this.grpBackup.Location = new Point(12, 12);
            this.grpBackup.Name = "grpBackup";
            this.grpBackup.Size = new Size(456, 150);
            this.grpBackup.TextCode = 1571;
            // 
            // rdoFull
            // 
            this.rdoFull.Checked = true;
            this.rdoFull.Location = new Point(12, 28);
            this.rdoFull.Name = "rdoFull";
            this.rdoFull.Size = new Size(432, 30);
            this.rdoFull.TabIndex = 0;
            this.rdoFull.TextCode = 1572;
            // 
            // rdoDataBaseOnly
            // 
            this.rdoDataBaseOnly.Location = new Point(12, 62);
            this.rdoDataBaseOnly.Name = "rdoDataBaseOnly";
            this.rdoDataBaseOnly.Size = new Size(432, 30);
            this.rdoDataBaseOnly.TabIndex = 1;
            this.rdoDataBaseOnly.TextCode = 1573;
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new Point(244, 102);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new Size(200, 36);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.TextCode = 1574;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            // 
            // grpRestore
            // 
            this.grpRestore.Controls.Add(this.lblRestore);
            this.grpRestore.Controls.Add(this.btnRestore);
            this.grpRestore.Location = new Point(12, 172);
            this.grpRestore.Name = "grpRestore";
            this.grpRestore.Size = new Size(456, 130);
            this.grpRestore.TextCode = 1575;
            // 
            // lblRestore
            // 
            this.lblRestore.Location = new Point(12, 28);
            this.lblRestore.Name = "lblRestore";
            this.lblRestore.Size = new Size(432, 50);
            this.lblRestore.TextCode = 1576;
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new Point(244, 82);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(200, 36);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.TextCode = 1577;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(358, 314);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 36);
            this.btnClose.TabIndex = 4;
            this.btnClose.TextCode = 1578;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmBackupAndRestore
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(480, 362);
            this.Controls.Add(this.grpBackup);
            this.Controls.Add(this.grpRestore);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupAndRestore";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 1570;
            this.FormClosed += new FormClosedEventHandler(this.frmBackupAndRestore_FormClosed);
            this.grpBackup.ResumeLayout(false);
            this.grpRestore.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
