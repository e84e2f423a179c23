/*
 * Opens text and PDF books as MDI children of a parent window owned by the test, and checks what
 * the reader shows and what the main window's book lists track. OpenTextBook builds a book text
 * from JSON sections the way a download does. OpenPdfBook opens a saved PDF, runs a job on its
 * viewer and pumps messages until the window is disposed. Field and Call reach private controls
 * and event handlers. The last three tests use no window: they feed HTML straight to the RTF
 * converter and check highlight removal on one section.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDFViewer;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Jobs 7-9: reading text and PDF books in the main window, the open-books strip, the switch
    /// window and the taskbar; and the HTML to RTF conversion the text viewer shows.
    /// </summary>
    public class ReadingTests : MainWindowTest
    {
        /// <summary>
        /// MDI container for every book window here; it is shown in the constructor and disposed
        /// before the base clean-up.
        /// </summary>
        private readonly Form _parent = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };

        public ReadingTests()
        {
            _parent.Show();
        }

        public override void Dispose()
        {
            _parent.Dispose();
            base.Dispose();
        }

        private static T Field<T>(object owner, string name)
        {
            // Finds only non-public instance fields declared on the owner's runtime type.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name)
        {
            // Invokes a private event handler with a null sender and empty arguments.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>A book text built the way a download builds it: sections with one chapter each.</summary>
        private FrmShowTextBook OpenTextBook(string id, params string[] sections)
        {
            JsonBooks json = new JsonBooks();
            foreach (string name in sections)
            {
                // Each section gets its name as ID and title, plus one chapter named section +
                // ".1"; "One" gives "One" and "One.1".
                JsonBookIndexInformations index = new JsonBookIndexInformations { iid = name, title = name, content = "<p>" + name + " text</p>" };
                index.chapters.Add(new JsonBookChapterInformation { cid = name + ".1", title = name + ".1", content = "<p>" + name + ".1 text</p>" });
                json.indexs.Add(index);
            }
            Book book = new Book { Book_SiteID = id, BookName = "Book " + id, Language = "en" };
            // MdiParent is set before Show, so the book opens inside the test parent.
            FrmShowTextBook frm = new FrmShowTextBook(BookText.GetBookText(book, json), book) { MdiParent = _parent };
            frm.Show();
            return frm;
        }

        [Fact]
        public void ATextBookOpensAtItsIndexShowsTheChosenChapterInTheEditorColoursAndSavesAsRtf()
        {
            Color textColor = Registery.EditorTextColor;
            FrmShowTextBook frm = OpenTextBook("951", "One", "Two");
            TreeView tree = Field<TreeView>(frm, "tvIndex");
            RichTextBox text = Field<RichTextBox>(frm, "rtbText");
            try
            {
                // Flattens two tree levels, each section followed by its chapters.
                Assert.Equal(new[] { "One", "One.1", "Two", "Two.1" }, tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => n.Text));
                Assert.Equal("One text", text.Text.Trim());
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                Assert.Equal("Two.1 text", text.Text.Trim());

                Registery.EditorTextColor = Color.FromArgb(128, 0, 0);
                // ShowIndex is called directly to redraw the shown text with the new colour.
                frm.GetType().GetMethod("ShowIndex", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                text.Select(0, 1);
                // ToArgb compares only the colour values; Color equality would also compare how
                // the colour was named.
                Assert.Equal(Color.FromArgb(128, 0, 0).ToArgb(), text.SelectionColor.ToArgb());

                // GetRtf exports the whole book; loaded back, its non-empty lines are the four
                // texts in tree order.
                using (RichTextBox saved = new RichTextBox { Rtf = frm.CurrentBookText.GetRtf() })
                    Assert.Equal(new[] { "One text", "One.1 text", "Two text", "Two.1 text" }, saved.Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                Registery.EditorTextColor = textColor;
                frm.Close();
            }
        }

        [Fact]
        public void APdfBookOpensAndReopensAtThePageBookmarkedBeforeItClosed()
        {
            // The book is saved and every list reloaded, so GetBook can find it with its PDF flag.
            new Book
            {
                Book_SiteID = "952", BookName = "Book 952", Author_ID = "0", Translator_ID = "0", Language = "en", PageCount = "3",
                RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today, Subject_ID = "", Categories = "",
                AtomicSubject_ID = "", IsActive = true, AvailablePdf = true
            }.Save();
            Data.LoadCategories();
            Data.LoadAuthors();
            Data.LoadTranslators();
            Data.LoadBooks();
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int i = 1; i <= 3; i++)
                builder.AddPage(300, 420).AddText("Page " + i, 40, new PdfPoint(40, 300), font);
            // The PDF goes where the program looks for this book's local copy, and finally deletes
            // it.
            string pdf = Book.GetBookAddress_PDF_Local("952").Replace('\\', '/');
            File.WriteAllBytes(pdf, builder.Build());
            try
            {
                int page = 0;
                OpenPdfBook("952", pdf, viewer =>
                {
                    // One step forward, so the bookmarked page is past the first and the reopen
                    // check cannot pass just by starting on page 1.
                    viewer.btnNextPage_Click(null, null);
                    page = viewer.CurrentPageNumber;
                    Call(viewer, "bookmarkToolStripMenuItem_Click");
                });
                // Closing the window must remove its site ID from the open PDF list.
                Assert.DoesNotContain("952", OpenBooks.OpenPdfBooks_SiteIDs);

                OpenPdfBook("952", pdf, viewer =>
                {
                    // The reopened window must show the bookmark set before closing and start at
                    // the saved page.
                    Assert.True(viewer.IsBookmarked);
                    Assert.Equal(page, viewer.CurrentPageNumber);
                });
                Assert.True(page > 1);
            }
            finally
            {
                File.Delete(pdf);
            }
        }

        /// <summary>Opens the book as the book list does, runs the job and closes it while its pages are drawn.</summary>
        private void OpenPdfBook(string id, string pdf, Action<PdfViewer> job)
        {
            FrmShowPdfBook frm = new FrmShowPdfBook(Book.GetBook(id), pdf) { MdiParent = _parent };
            frm.Show();
            job(Field<PdfViewer>(frm, "pdfViewer"));
            frm.Close();
            // Pumps messages until the close finishes, so the next open meets no earlier window.
            while (!frm.IsDisposed)
                Application.DoEvents();
        }

        [Fact]
        public void TheOpenBooksStripTheSwitchWindowAndTheTaskbarListAndBringForwardTheOpenBooks()
        {
            FrmShowTextBook first = OpenTextBook("953", "One");
            FrmShowTextBook second = OpenTextBook("954", "One");
            // The open-books menu lists the books in the order they were opened.
            ToolStripMenuItem strip = Field<ToolStripMenuItem>(_main, "tsmiOpenBooks");
            Assert.Equal(new[] { "Book 953", "Book 954" }, strip.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            // The first book sits behind the second; ShowOpenBook must bring it forward.
            _main.ShowOpenBook(BookVersion.Text, "953");
            Assert.Same(first, _parent.ActiveMdiChild);

            using (FrmSwitchForms switchForms = new FrmSwitchForms())
            {
                switchForms.Show();
                ThumbnailRecord[] records = Field<Panel>(switchForms, "pnlRecords").Controls.OfType<ThumbnailRecord>().Where(r => r.BoundedForm is FrmShowTextBook).ToArray();
                // The switch window lists 954 before 953, so records[0] is the second book.
                Assert.Equal(new[] { "Book 954", "Book 953" }, records.Select(r => r.RecordName));
                switchForms.GetType().GetMethod("NewRecord_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(switchForms, new object[] { records[0], EventArgs.Empty });
            }
            Assert.Same(second, _parent.ActiveMdiChild);

            // Each book has its own taskbar button.
            SRadioButton button = _main.pnlTaskBar.Controls.OfType<SRadioButton>().Single(b => b.Tag == first);
            button.Checked = true;
            Assert.Same(first, _parent.ActiveMdiChild);

            // The switch button's list closes a window from its record while the list stays open.
            Call(_main, "btnSwitchWindows_Click");
            // The handler must have opened exactly one switch window.
            FrmSwitchForms list = Application.OpenForms.OfType<FrmSwitchForms>().Single();
            ThumbnailRecord record = Field<Panel>(list, "pnlRecords").Controls.OfType<ThumbnailRecord>().Single(r => r.BoundedForm == second);
            Call(record, "lblClose_Click");
            Assert.True(second.IsDisposed);
            list.Close();

            // Closing the last book must clear the strip, the taskbar, the open ID list and the
            // open form list.
            first.Close();
            Assert.Empty(strip.DropDownItems);
            Assert.Empty(_main.pnlTaskBar.Controls.OfType<SRadioButton>());
            Assert.Empty(OpenBooks.OpenTextBooks_SiteIDs);
            Assert.Empty(OpenForms.GetOpenFormArray().OfType<FrmShowTextBook>());
        }

        [Fact]
        public void HtmlKeepsTheTextAfterItsLastTagAndBreaksLinesOnlyAfterLineTags()
        {
            HtmlToRTF converter = new HtmlToRTF();
            // The text after </p> is kept, and </p> adds one newline between the two parts.
            Assert.Equal("Short stories" + Environment.NewLine + "of the road", converter.GetRtfAndText("<p><b>Short</b> stories</p>of the road").Text);
            // The same converter again, a break without its slash, and an attribute name with no "=" after it.
            Assert.Equal("a" + Environment.NewLine + "b" + Environment.NewLine, converter.GetRtfAndText("<p title=\"text align note\">a<br>b</p>").Text);
        }

        [Fact]
        public void HtmlTextAfterATagTakesTheFormattingAndAlignmentAroundIt()
        {
            // Header, body and a closing brace make a complete RTF document that RichTextBox can
            // load.
            string rtf = HtmlToRTF.GetRtfHeader(new HtmlToRTF.RtfHeaderOption()) + new HtmlToRTF().GetRtfAndText("<h1>Title</h1>text").RTF + "}";
            using (RichTextBox box = new RichTextBox { Rtf = rtf })
            {
                box.Select(box.Text.IndexOf("text"), 4);
                // The bold of <h1> must not carry over to the text after it.
                Assert.False(box.SelectionFont.Bold);
            }
            // A centred paragraph with a bold word inside must not become right-aligned.
            Assert.DoesNotContain(@"\qr", new HtmlToRTF().GetRtfAndText("<p align=\"center\">a <strong>b</strong></p>").RTF);
        }

        [Fact]
        public void AnEraserOverTheStartOfAHighlightKeepsTheHighlightsEnd()
        {
            BookIndex index = new BookIndex();
            // The highlight covers 10 to 30 and the eraser 5 to 15; what remains is 15 to 30, so
            // start 15, length 15.
            index.AddColoringSelection(new ColoringSelection { SelectionStart = 10, SelectionLenght = 20 });
            index.RemoveColoringSelection(new ColoringSelection { SelectionStart = 5, SelectionLenght = 10 });
            // Assert.Single also fails when the erase splits the highlight or drops it.
            ColoringSelection left = Assert.Single(index._coloringSelections);
            Assert.Equal(new[] { 15, 15 }, new[] { left.SelectionStart, left.SelectionLenght });
        }
    }
}
