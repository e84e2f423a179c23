using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Backs up the program data and restores a backup.
    /// </summary>
    public class frmBackupAndRestore : FormWithMessageAndMultiLanguageSet
    {
        private bool _mode;

        public frmBackupAndRestore(bool mode)
        {
            InitializeComponent();
            _mode = mode;
            IsOpen = true;
        }

        private void frmBackupAndRestore_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmBackupAndRestore
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "frmBackupAndRestore";
            this.FormClosed += new FormClosedEventHandler(this.frmBackupAndRestore_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
