/*
 * Defines three page orientation choices, landscape, portrait or unset.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using PDFLibNet;

namespace PDFViewer {
    public enum PdfSizeMode {
        /// <summary>
        /// Being zero, this is the default of any unassigned field.
        /// </summary>
        NotSet,
        LandScape,
        Portrait
    }
}
