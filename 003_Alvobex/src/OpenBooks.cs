using System.Collections.Generic;

namespace Alvobex
{
    /// <summary>
    /// Site IDs of the books open in a text or a PDF viewer.
    /// </summary>
    static class OpenBooks
    {
        public static List<string> OpenTextBooks_SiteIDs = new List<string>();
        public static List<string> OpenPdfBooks_SiteIDs = new List<string>();
    }
}
