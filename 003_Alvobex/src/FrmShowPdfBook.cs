using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// The PDF viewer of one book (an MDI child).
    /// </summary>
    public class FrmShowPdfBook : BaseForm
    {
        private string _pdfPath;
        public Book CurrentBook { get; private set; }
        public string CurrentBook_SiteID
        {
            get { return CurrentBook.Book_SiteID; }
        }

        public FrmShowPdfBook(Book book, string pdfPath)
        {
            InitializeComponent();
            CurrentBook = book;
            _pdfPath = pdfPath;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowPdfBook
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmShowPdfBook";
            this.ResumeLayout(false);
        }
    }
}
