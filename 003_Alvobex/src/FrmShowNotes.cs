using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows one note read-only.
    /// </summary>
    public class FrmShowNotes : FormWithMessageAndMultiLanguageSet
    {
        private Note _note;

        public FrmShowNotes(Note note)
        {
            InitializeComponent();
            _note = note;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowNotes
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmShowNotes";
            this.ResumeLayout(false);
        }
    }
}
