using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows the program's help file (an MDI child).
    /// </summary>
    public class FrmHelp : BaseForm
    {
        public FrmHelp()
        {
            InitializeComponent();
            IsOpen = true;
        }

        private void FrmHelp_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmHelp
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmHelp";
            this.FormClosed += new FormClosedEventHandler(this.FrmHelp_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
