using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Lists the history of book updates.
    /// </summary>
    public class FrmShowBookUpdateHistory : FormWithMessageAndMultiLanguageSet
    {
        public FrmShowBookUpdateHistory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowBookUpdateHistory
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmShowBookUpdateHistory";
            this.ResumeLayout(false);
        }
    }
}
