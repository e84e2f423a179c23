// A stand-in for the PDFLibNet library: PdfPig reads pages and outline, poppler's pdftoppm renders the pages.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Outline;

namespace PDFLibNet
{
    public delegate void PDFLoadCompletedHandler();

    public class LinkDest
    {
        /// <summary>
        /// One-based target page, 1 when the entry has no page in this document.
        /// </summary>
        public int Page { get; set; }
    }

    public class OutlineItem
    {
        public string Title { get; set; }
        public IList<OutlineItem> Childrens { get; } = new List<OutlineItem>();
        public int KidsCount => Childrens.Count;
        public LinkDest Destination { get; set; }
    }

    /// <summary>
    /// One document. RenderPage renders CurrentPage at RenderDPI into a kept bitmap, which
    /// PageWidth, PageHeight and DrawPageHDC then use.
    /// </summary>
    public class PDFWrapper : IDisposable
    {
        private byte[] _data;
        private PdfDocument _document;
        private Bitmap _renderedPage;

        /// <summary>
        /// Raised at the end of LoadPDF, on the calling thread.
        /// </summary>
        public event PDFLoadCompletedHandler PDFLoadCompeted;

        public List<OutlineItem> Outline { get; } = new List<OutlineItem>();
        public int PageCount => _document.NumberOfPages;
        public int CurrentPage { get; set; }
        public int CurrentX { get; set; }
        public int CurrentY { get; set; }
        public double RenderDPI { get; set; } = 72;
        public Rectangle ClientBounds { get; set; }
        public int PageWidth => _renderedPage.Width;
        public int PageHeight => _renderedPage.Height;

        public bool LoadPDF(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            _data = copy.ToArray();
            _document = PdfDocument.Open(_data);

            if (_document.TryGetBookmarks(out Bookmarks bookmarks))
            {
                foreach (var node in bookmarks.Roots)
                    Outline.Add(ToOutlineItem(node));
            }
            CurrentPage = 1;
            PDFLoadCompeted?.Invoke();
            return true;
        }

        private static OutlineItem ToOutlineItem(BookmarkNode node)
        {
            var page = node is DocumentBookmarkNode documentNode ? documentNode.PageNumber : 1;
            var item = new OutlineItem { Title = node.Title, Destination = new LinkDest { Page = Math.Max(1, page) } };
            foreach (var child in node.Children)
                item.Childrens.Add(ToOutlineItem(child));
            return item;
        }

        /// <summary>
        /// The window handle is not needed: pdftoppm reads the document on stdin and writes the
        /// page as PNG to stdout.
        /// </summary>
        public bool RenderPage(IntPtr hwnd)
        {
            if (CurrentPage < 1 || CurrentPage > PageCount)
                throw new ArgumentOutOfRangeException(nameof(CurrentPage));

            _renderedPage?.Dispose();
            _renderedPage = null;

            var info = new ProcessStartInfo("pdftoppm", string.Format(CultureInfo.InvariantCulture,
                "-f {0} -l {0} -r {1} -png -singlefile -", CurrentPage, RenderDPI))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                // Written from another thread, so a full output pipe cannot block the input.
                var writer = new Thread(() =>
                {
                    try
                    {
                        process.StandardInput.BaseStream.Write(_data, 0, _data.Length);
                        process.StandardInput.Close();
                    }
                    catch (IOException)
                    {
                    }
                });
                writer.Start();

                var png = new MemoryStream();
                process.StandardOutput.BaseStream.CopyTo(png);
                process.WaitForExit();
                writer.Join();
                if (process.ExitCode != 0 || png.Length == 0)
                    throw new InvalidOperationException("pdftoppm failed on page " + CurrentPage);

                png.Position = 0;
                using (var image = Image.FromStream(png))
                    _renderedPage = new Bitmap(image);
            }
            return true;
        }

        public bool DrawPageHDC(IntPtr hdc)
        {
            using (var g = Graphics.FromHdc(hdc))
            {
                var bounds = ClientBounds;
                g.DrawImage(_renderedPage, bounds, new Rectangle(CurrentX, CurrentY, bounds.Width, bounds.Height), GraphicsUnit.Pixel);
            }
            return true;
        }

        public void Dispose()
        {
            _renderedPage?.Dispose();
            _document?.Dispose();
        }
    }
}
