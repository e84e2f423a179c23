using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows an author's biography and picture.
    /// </summary>
    public class FrmShowAuthor : FormWithMessageAndMultiLanguageSet
    {
        private Author _author;

        public FrmShowAuthor(Author author)
        {
            InitializeComponent();
            _author = author;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowAuthor
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmShowAuthor";
            this.ResumeLayout(false);
        }
    }
}
