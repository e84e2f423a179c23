using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Adds a note, or edits the given one; a null note means a new note.
    /// </summary>
    public class FrmAddNote : FormWithMessageAndMultiLanguageSet
    {
        private Note _note;

        /// <summary>
        /// The saved note; null while nothing was saved.
        /// </summary>
        public Note AddedOrUpdateNewNote { get; private set; }

        public FrmAddNote(Note note)
        {
            InitializeComponent();
            _note = note;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmAddNote
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmAddNote";
            this.ResumeLayout(false);
        }
    }
}
