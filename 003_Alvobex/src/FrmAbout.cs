using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// About the program.
    /// </summary>
    public class FrmAbout : FormWithMessageAndMultiLanguageSet
    {
        public FrmAbout()
        {
            InitializeComponent();
            IsOpen = true;
        }

        private void FrmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmAbout
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmAbout";
            this.FormClosed += new FormClosedEventHandler(this.FrmAbout_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
