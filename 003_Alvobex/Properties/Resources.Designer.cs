namespace Alvobex.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx by name.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Alvobex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap TextBook_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TextBook_normal"); }
        }

        internal static System.Drawing.Bitmap PdfBook_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PdfBook_normal"); }
        }

        internal static System.Drawing.Bitmap Downloaded_TextBook
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Downloaded_TextBook"); }
        }

        internal static System.Drawing.Bitmap Unloaded_TextBook
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Unloaded_TextBook"); }
        }

        internal static System.Drawing.Bitmap Downloaded_PDF
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Downloaded_PDF"); }
        }

        internal static System.Drawing.Bitmap Unloaded_PDF
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Unloaded_PDF"); }
        }

        internal static System.Drawing.Bitmap StartDownload
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StartDownload"); }
        }

        internal static System.Drawing.Bitmap StopDownload
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StopDownload"); }
        }

        internal static System.Drawing.Bitmap TextBook_Big
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TextBook_Big"); }
        }

        internal static System.Drawing.Bitmap PdfBook_Big
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PdfBook_Big"); }
        }

        internal static System.Drawing.Bitmap BookList_Big
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("BookList_Big"); }
        }

        internal static System.Drawing.Bitmap Search_Big
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Search_Big"); }
        }

        internal static System.Drawing.Bitmap RecordClose_Normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RecordClose_Normal"); }
        }

        internal static System.Drawing.Bitmap RecordClose_Focused
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RecordClose_Focused"); }
        }
    }
}
