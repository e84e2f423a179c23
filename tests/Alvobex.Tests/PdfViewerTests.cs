/*
 * Builds small PDFs in the temp folder with PdfPig, loads each into a PdfViewer on a shown form,
 * and checks the page count, outline, rendering, navigation, zoom and the hand-off to an external
 * reader program. MakePdf and Entry produce the file and its outline. WithViewer owns the form,
 * the load, the final wait for renders and the clean-up. Find and Box reach the viewer's inner
 * controls by name and by page index. Any check that needs a bitmap first waits through WaitFor,
 * which pumps the message loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PDFViewer;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>Jobs V1-V8: the PdfViewer control opens a PDF, moves between pages, follows the outline and zooms.</summary>
    public class PdfViewerTests
    {
        /// <summary>
        /// Makes an outline entry at level 0 that opens the given one-based page fitted to the
        /// window, with no coordinates and no children.
        /// </summary>
        private static BookmarkNode Entry(string title, int page)
        {
            var dest = new ExplicitDestination(page, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty);
            return new DocumentBookmarkNode(title, 0, dest, new BookmarkNode[0]);
        }

        /// <summary>Pages of 300x420 pt (625x875 px at the viewer's 150 dpi), each showing its number.</summary>
        private static string MakePdf(int pages, params BookmarkNode[] outline)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 1; i <= pages; i++)
                builder.AddPage(300, 420).AddText("Page " + i, 40, new PdfPoint(40, 300), font);
            if (outline.Length > 0)
                builder.Bookmarks = new Bookmarks(outline);
            // A fresh GUID in the name keeps runs apart; WithViewer deletes the file when its job
            // ends.
            string path = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        private static T Find<T>(Control viewer, string name) where T : Control
        {
            // Searches every descendant, not only direct children; Single fails the test when the
            // name matches no control or more than one.
            return (T)viewer.Controls.Find(name, true).Single();
        }

        private static PicBox Box(PdfViewer viewer, int index)
        {
            // Page boxes carry their zero-based page index in Tag, so index 0 is page 1.
            return Find<Panel>(viewer, "pnlContainer").Controls.OfType<PicBox>().Single(p => (int)p.Tag == index);
        }

        private static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            // Pumps the message loop until the condition holds or 20 seconds pass; the check after
            // the loop turns a timeout into a failed assertion.
            while (!done() && watch.Elapsed.TotalSeconds < 20)
                Application.DoEvents();
            Assert.True(done());
        }

        /// <summary>Shows the viewer, loads the file and waits for the renders it queued.</summary>
        private static void WithViewer(string pdf, Action<PdfViewer> job)
        {
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                var viewer = new PdfViewer { Dock = DockStyle.Fill };
                form.Controls.Add(viewer);
                form.Show();
                // Letting the shown form process its messages first gives the docked viewer its
                // real size before the file loads.
                Application.DoEvents();
                try
                {
                    viewer.LoadPdfFile(pdf);
                    job(viewer);
                    // Waits until each page box that asked for a render holds an image, so the
                    // viewer is not closed while renders are still queued.
                    WaitFor(() => Find<Panel>(viewer, "pnlContainer").Controls.OfType<PicBox>().All(p => !p.RequestedForLoad || p.Image != null));
                }
                finally
                {
                    // Runs in finally, so the viewer is closed and the temp file removed even when
                    // an assertion fails.
                    viewer.Closing();
                    File.Delete(pdf);
                }
            }
        }

        [Fact]
        public void ViewerShowsPagesMovesFollowsOutlineAndZooms()
        {
            WithViewer(MakePdf(4, Entry("One", 1), Entry("Three", 3)), viewer =>
            {
                var txtPage = Find<TextBox>(viewer, "txtPage");
                var outline = Find<TreeView>(viewer, "tvBookmarks");
                Assert.Equal(" / 4", Find<Label>(viewer, "lblPageCount").Text);
                Assert.Equal(new[] { "One", "Three" }, outline.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The first two pages fit in the load window, and both are rendered at once.
                WaitFor(() => Box(viewer, 0).Image != null && Box(viewer, 1).Image != null);
                // 300 pt at 150 dpi over 72 pt per inch gives 300 × 150 / 72 = 625 px at 100 %
                // zoom.
                Assert.Equal(625, Box(viewer, 1).Image.Width);
                var first = Box(viewer, 0).Image;

                Find<Button>(viewer, "btnNextPage").PerformClick();
                Assert.Equal(2, viewer.CurrentPageNumber);
                // VirtualTop 0 means the second page box now sits at the top of the visible area.
                Assert.Equal(0, Box(viewer, 1).VirtualTop);

                viewer.btnLastPage_Click(null, null);
                Assert.Equal("4", txtPage.Text);
                Assert.Equal(0, Box(viewer, 3).VirtualTop);
                // The first page left the load window: its bitmap is freed.
                Assert.Throws<ArgumentException>(() => first.Width);

                txtPage.Text = "3";
                // OnKeyDown is protected, so reflection raises the Return key press that the page
                // text box reacts to.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(txtPage, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal(3, viewer.CurrentPageNumber);

                // The entry of the page already shown keeps the number; another entry moves there.
                outline.SelectedNode = outline.Nodes[1];
                Assert.Equal(3, viewer.CurrentPageNumber);
                outline.SelectedNode = outline.Nodes[0];
                Assert.Equal(1, viewer.CurrentPageNumber);
                Assert.Equal(0, Box(viewer, 0).VirtualTop);

                Find<Button>(viewer, "btnZoomOut").PerformClick();
                Find<Button>(viewer, "btnZoomOut").PerformClick();
                // The label keeps a trailing space; at 80 % the 625 px page is 625 × 0.8 = 500 px
                // wide.
                Assert.Equal("80 % ", Find<Label>(viewer, "lblZoom").Text);
                Assert.Equal(500, Box(viewer, 3).VirtualWidth);
                // Zooming keeps the viewer on the page it was showing.
                Assert.Equal(1, viewer.CurrentPageNumber);

                // A page far narrower than the viewer fits at the largest zoom the bar has.
                viewer.Parent.Width = 3000;
                Find<Button>(viewer, "btnFitToPage").PerformClick();
                Assert.Equal("220 % ", Find<Label>(viewer, "lblZoom").Text);
            });
        }

        [Fact]
        public void AcrobatGetsAPathWithSpacesAsOneArgument()
        {
            // The spaces in this name are the point of the test: the reader must receive the whole
            // path as one argument.
            string pdf = Path.Combine(Path.GetTempPath(), "viewer copy " + Guid.NewGuid().ToString("N") + ".pdf");
            File.Move(MakePdf(1), pdf);
            string acrobat = Path.Combine(Path.GetTempPath(), "acrobat-" + Guid.NewGuid().ToString("N"));
            // The script writes its first argument to a temp file and then renames it, so the
            // .args file appears only once its text is complete.
            File.WriteAllText(acrobat, "#!/bin/sh\necho \"$1\" > $0.tmp && mv $0.tmp $0.args\n");
            Process.Start("chmod", "+x " + acrobat).WaitForExit();
            // The default value under this key tells the viewer which program to start, here the
            // script.
            using (var key = Registry.ClassesRoot.CreateSubKey(@"Software\Adobe\Acrobat\Exe"))
                key.SetValue("", acrobat);
            try
            {
                WithViewer(pdf, viewer =>
                {
                    Find<Button>(viewer, "btnOpenInAcrobat").PerformClick();
                    WaitFor(() => File.Exists(acrobat + ".args"));
                    // echo adds one newline; anything but the whole path arriving as $1 fails
                    // here.
                    Assert.Equal(pdf + "\n", File.ReadAllText(acrobat + ".args"));
                });
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKey(@"Software\Adobe\Acrobat\Exe");
                File.Delete(acrobat);
                File.Delete(acrobat + ".args");
            }
        }

        [Fact]
        public void ViewerOpensOnePagePdf()
        {
            WithViewer(MakePdf(1), viewer =>
            {
                Assert.Equal(" / 1", Find<Label>(viewer, "lblPageCount").Text);
                WaitFor(() => Box(viewer, 0).Image != null);
                // A one-page file made without an outline leaves the outline toggle disabled.
                Assert.False(Find<Button>(viewer, "btnShowHideBookmark").Enabled);
            });
        }
    }
}
