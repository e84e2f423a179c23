using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Adds, renames and deletes note subjects.
    /// </summary>
    public class FrmNoteSubjectManager : FormWithMessageAndMultiLanguageSet
    {
        /// <summary>
        /// True when the subjects were changed, so the note manager must reload its notes.
        /// </summary>
        public bool MustRefreshNoteManager { get; private set; }

        public FrmNoteSubjectManager()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmNoteSubjectManager
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmNoteSubjectManager";
            this.ResumeLayout(false);
        }
    }
}
