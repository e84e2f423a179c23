using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// How to contact the makers of the program.
    /// </summary>
    public class FrmContactUs : FormWithMessageAndMultiLanguageSet
    {
        public FrmContactUs()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmContactUs
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmContactUs";
            this.ResumeLayout(false);
        }
    }
}
