using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Searches the text of the books (an MDI child).
    /// </summary>
    public class FrmSearchInBooks : BaseForm
    {
        public TextBox txtKey;

        /// <summary>
        /// Called after a language or font change.
        /// </summary>
        public void SetControlsTextAndFont()
        {
            SetControlsTextAndFont(this);
        }

        public FrmSearchInBooks()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtKey = new TextBox();
            this.SuspendLayout();
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(12, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(400, 23);
            // 
            // FrmSearchInBooks
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.txtKey);
            this.Name = "FrmSearchInBooks";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
