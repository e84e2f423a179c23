/*
 * Hosts the PDF viewer for one book. Load records the book in OpenBooks, OpenForms, the main
 * form's open-book menu and the taskbar, then sets up the viewer and loads the file. FormClosed
 * undoes the same four records. SaveBookmark is handed to the viewer as a callback, and the viewer
 * calls it back with a page number.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// The PDF viewer of one book (an MDI child).
    /// </summary>
    public class FrmShowPdfBook : BaseForm, IResetTooltipText
    {
        private string _pdfPath;
        private PDFViewer.PdfViewer pdfViewer;
        public Book CurrentBook { get; private set; }
        /// <summary>
        /// The key under which the book is recorded in OpenBooks and matched in Data.BookDataTable.
        /// </summary>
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

        public void ResetToolTipText()
        {
            // Also called from Load, so the viewer starts with the current language table and
            // program font.
            pdfViewer.laguageIndex = Languages.laguageIndex;
            pdfViewer.BookmarksFont = Registery.ProgramFont;
        }

        /// <summary>
        /// A bookmarked book opens at its bookmarked page.
        /// </summary>
        private void FrmShowPdfBook_Load(object sender, EventArgs e)
        {
            OpenBooks.OpenPdfBooks_SiteIDs.Add(CurrentBook_SiteID);
            OpenForms.RegisterOpenForm(this);
            Program.MainForm.AddToOpenBookMenu(this);
            Program.MainForm.SetFormToTaskBar(this, CurrentBook.BookName);
            this.Text = CurrentBook.BookName;
            ResetToolTipText();
            pdfViewer.BookName = CurrentBook.BookName;
            // -1 means the book has no bookmark.
            pdfViewer.IsBookmarked = CurrentBook.BookmarkPageNumber != -1;
            pdfViewer.SaveBookmak = SaveBookmark;
            pdfViewer.LoadPdfFile(_pdfPath);
            // The stored bookmark is passed less one, so a bookmark on page 5 scrolls with 4.
            if (pdfViewer.IsBookmarked)
                pdfViewer.ScrollToSpecificPage(CurrentBook.BookmarkPageNumber - 1);
        }

        /// <summary>
        /// The book list reads books from Data.BookDataTable, so the row there is kept in step
        /// with the database.
        /// </summary>
        private void SaveBookmark(int pageNumber)
        {
            // The site id goes through Convert.ToInt32, so a non-numeric id throws here, before
            // the object or the table row changes.
            Book.SaveBookmark(pageNumber, Convert.ToInt32(CurrentBook_SiteID));
            CurrentBook.BookmarkPageNumber = pageNumber;
            // The filter is built without quotes, so it compares as a number, e.g. "Book_SiteID =
            // 42". Every matching row is updated.
            foreach (DataRow row in Data.BookDataTable.Select("Book_SiteID = " + CurrentBook_SiteID))
                row["BookmarkPageNumber"] = pageNumber;
        }

        private void pdfViewer_BtnNote_Click(object sender, EventArgs e)
        {
            // Opens the add-note dialog modally, with no existing note.
            new FrmAddNote((Note)null).ShowDialog();
        }

        private void FrmShowPdfBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The viewer is closed and unloaded before the book's records are removed.
            pdfViewer.Closing();
            pdfViewer.Unload();
            OpenBooks.OpenPdfBooks_SiteIDs.Remove(CurrentBook_SiteID);
            OpenForms.RemoveOpenForm(this);
            Program.MainForm.CloseOpenBookMenu(this);
        }

        private void InitializeComponent()
        {
            this.pdfViewer = new PDFViewer.PdfViewer();
            this.SuspendLayout();
            // 
            // pdfViewer
            // 
            this.pdfViewer.Dock = DockStyle.Fill;
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.BtnNote_Click += new EventHandler(this.pdfViewer_BtnNote_Click);
            // 
            // FrmShowPdfBook
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.pdfViewer);
            this.Name = "FrmShowPdfBook";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmShowPdfBook_Load);
            this.FormClosed += new FormClosedEventHandler(this.FrmShowPdfBook_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
