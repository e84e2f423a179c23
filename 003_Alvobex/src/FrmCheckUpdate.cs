using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Checks for a newer program version and starts the updater.
    /// </summary>
    public class FrmCheckUpdate : FormWithMessageAndMultiLanguageSet
    {
        public FrmCheckUpdate()
        {
            InitializeComponent();
            IsOpen = true;
        }

        private void FrmCheckUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmCheckUpdate
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmCheckUpdate";
            this.FormClosed += new FormClosedEventHandler(this.FrmCheckUpdate_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
