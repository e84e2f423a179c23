/*
 * Load gives the viewer the current language's text table, marks it as showing the help file,
 * names it after the form's title, gives it an empty bookmark image list and then loads the help
 * file. FormClosed calls the viewer's Closing and then Unload, and only then clears IsOpen.
 */
using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows the program's help file (an MDI child): the help PDF of the current language in the
    /// PDF viewer, without the book tools.
    /// </summary>
    public class FrmHelp : BaseForm, IResetTooltipText
    {
        private PDFViewer.PdfViewer pdfViewer;

        public FrmHelp()
        {
            InitializeComponent();
            IsOpen = true;
            SetControlsTextAndFont(this);
        }

        public void ResetToolTipText()
        {
            pdfViewer.laguageIndex = Languages.laguageIndex;
        }

        private void FrmHelp_Load(object sender, EventArgs e)
        {
            // The same call that runs when the language changes passes the current text table to
            // the viewer, here before the file loads.
            ResetToolTipText();
            pdfViewer.IsForShowHelpPDF = true;
            pdfViewer.BookName = this.Text;
            pdfViewer.BookMarkImageList = new ImageList();
            pdfViewer.LoadPdfFile(Help.GetHelpFileName());
        }

        private void FrmHelp_FormClosed(object sender, FormClosedEventArgs e)
        {
            pdfViewer.Closing();
            pdfViewer.Unload();
            IsOpen = false;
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
            // 
            // FrmHelp
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.pdfViewer);
            this.Name = "FrmHelp";
            this.TextCode = 44;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmHelp_Load);
            this.FormClosed += new FormClosedEventHandler(this.FrmHelp_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
