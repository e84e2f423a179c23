using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// The text viewer of one book (an MDI child).
    /// </summary>
    public class FrmShowTextBook : BaseForm
    {
        private Book _book;
        public BookText CurrentBookText { get; private set; }

        /// <summary>
        /// The generic walk skips this form, so it sets its own font and texts.
        /// </summary>
        public void SetControlsTextAndFont()
        {
        }

        public FrmShowTextBook(BookText bookText, Book book)
        {
            InitializeComponent();
            CurrentBookText = bookText;
            _book = book;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowTextBook
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmShowTextBook";
            this.ResumeLayout(false);
        }
    }
}
