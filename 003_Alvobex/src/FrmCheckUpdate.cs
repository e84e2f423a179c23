/*
 * Shown starts a background thread that downloads the server's version string and hands it to
 * ShowResult on the form's thread through Invoke. ShowResult compares that string with the running
 * assembly's version. Only when the server's version is higher does it call RunUpdater with
 * Update.exe from the program's folder. RunUpdater is an assignable field that holds the default
 * start-then-kill action.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Checks for a newer program version and starts the updater.
    /// </summary>
    public class FrmCheckUpdate : FormWithMessageAndMultiLanguageSet
    {
        private SLabel lblVersion;
        private Label lblStatus;
        private SButton btnClose;

        /// <summary>
        /// Starts the updater (file, arguments) and ends the program, so that the updater can
        /// write over the program's files.
        /// </summary>
        internal static Action<string, string> RunUpdater = (updater, arguments) =>
        {
            Process.Start(updater, arguments);
            Process.GetCurrentProcess().Kill();
        };

        public FrmCheckUpdate()
        {
            InitializeComponent();
            IsOpen = true;
            SetControlsTextAndFont(this);
            lblVersion.Text = Languages.GetTextByCode(1587) + " " + ProgramVersion;
            lblStatus.Text = Languages.GetTextByCode(1586);
        }

        public static Version ProgramVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        private void FrmCheckUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void FrmCheckUpdate_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(CheckVersion);
            // A background thread does not keep the process alive if the program exits while the
            // request is still waiting.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Reads the server's version.txt and shows the result on the form's thread. The
        /// server's answer is null when it cannot be read.
        /// </summary>
        private void CheckVersion()
        {
            string serverVersion = null;
            try
            {
                using (WebClient client = new WebClient())
                {
                    serverVersion = client.DownloadString(UrlAddress.ApplicationUpdateAddress()).Trim();
                }
            }
            catch { }
            try
            {
                Invoke(new Action<string>(ShowResult), serverVersion);
            }
            catch (InvalidOperationException)
            {
                // The form was closed before the answer came.
            }
        }

        private void ShowResult(string serverVersion)
        {
            Version newVersion;
            if (!Version.TryParse(serverVersion ?? "", out newVersion))
            {
                lblStatus.Text = Languages.GetTextByCode(1590);
            }
            else if (newVersion > ProgramVersion)
            {
                lblStatus.Text = Languages.GetTextByCode(1589) + " " + newVersion;
                // Refresh paints the label at once, because the form's thread stays busy and the
                // default RunUpdater ends the process before the next paint.
                lblStatus.Refresh();
                // The arguments are the folder and the executable path, each after a '#', for
                // example "#C:\App#C:\App\app.exe".
                RunUpdater(Path.Combine(Application.StartupPath, "Update.exe"), "#" + Application.StartupPath + "#" + Application.ExecutablePath);
            }
            else
            {
                lblStatus.Text = Languages.GetTextByCode(1588);
            }
        }

        private void InitializeComponent()
        {
            this.lblVersion = new SLabel();
            this.lblStatus = new Label();
            this.btnClose = new SButton();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(416, 30);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(12, 48);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(416, 60);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(318, 116);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 36);
            this.btnClose.TabIndex = 0;
            this.btnClose.TextCode = 1578;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmCheckUpdate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(440, 164);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckUpdate";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 1585;
            this.FormClosed += new FormClosedEventHandler(this.FrmCheckUpdate_FormClosed);
            this.Shown += new EventHandler(this.FrmCheckUpdate_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
