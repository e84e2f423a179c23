/*
 * Downloads the update archive, unpacks it over the program's folder and starts the program again,
 * all inside the Shown handler on the form's thread. The download is kept in the static CurrentFTP
 * so that FrmCancel can raise its cancel flag, which is read once GetFile returns. The finished
 * field decides how closing behaves: until it is set, both the cancel button and the window's
 * close box go to Program.ExitUpdate instead of closing the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Update
{
    public partial class FrmUpdateFirst : Form
    {
        /// <summary>
        /// دانلود در حال اجرا؛ فرم انصراف پرچم لغو آن را می گذارد
        /// </summary>
        public static FTP CurrentFTP = null;

        private bool finished = false;

        public FrmUpdateFirst()
        {
            InitializeComponent();

            this.Text = Program.GetTextByCode(1400);
            lblStatus.Text = Program.GetTextByCode(1401);
            btnCancel.Text = Program.GetTextByCode(1403);
            if (Registery.ProgramLanguage == "farsi") this.RightToLeft = RightToLeft.Yes;
            Tools.SetFont(this);
        }

        private void FrmUpdateFirst_Shown(object sender, EventArgs e)
        {
            // errorCode follows the current step: 1405 while downloading and 1406 from extraction
            // onward. A damaged archive that throws in OpenRead therefore shows the text of code
            // 1406.
            int errorCode = 1405;
            try
            {
                CurrentFTP = new FTP();
                byte[] file = CurrentFTP.GetFile(UpdateLibrary.UpdateFileAddress_FTP, prgs);
                if (CurrentFTP.CancelFlag) throw new CancelDownloadException();

                errorCode = 1406;
                btnCancel.Enabled = false;
                lblStatus.Text = Program.GetTextByCode(1402);
                lblStatus.Refresh();

                string tempFileName = UpdateLibrary.GetTempFileName();
                File.WriteAllBytes(tempFileName, file);
                using (ZipArchive zip = ZipFile.OpenRead(tempFileName))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        string path = Path.Combine(Program.SoftwareDirectory, entry.FullName);
                        // A directory entry has an empty Name because its FullName ends in a
                        // slash, so it is only created. Each file first gets its parent folder and
                        // then overwrites any existing file.
                        if (entry.Name == "")
                        {
                            Directory.CreateDirectory(path);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        entry.ExtractToFile(path, true);
                    }
                }
                File.Delete(tempFileName);

                Process.Start(Program.SoftwarePath);
                finished = true;
                this.Close();
            }
            catch (CancelDownloadException)
            {
                finished = true;
                this.Close();
            }
            catch (Exception)
            {
                // Any failure also sets finished, so the relabelled button now closes the form
                // instead of calling ExitUpdate.
                finished = true;
                lblStatus.Text = Program.GetTextByCode(errorCode);
                prgs.Style = ProgressBarStyle.Blocks;
                btnCancel.Text = Program.GetTextByCode(1404);
                btnCancel.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (finished)
                this.Close();
            else
                Program.ExitUpdate();
        }

        private void FrmUpdateFirst_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!finished && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Program.ExitUpdate();
            }
        }
    }
}
