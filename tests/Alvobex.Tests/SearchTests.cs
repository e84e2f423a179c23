/*
 * Saves books into the built database and their texts to local files, then searches them through
 * the search window or directly through Search and BookText.SearchWord. The constructor snapshots
 * the database and sets the language filter to "all", and Dispose restores both and deletes the
 * text files of books 901 to 903. MakeBook builds a book text from one HTML string per section.
 * SaveDownloadedBook also stores the book record with its downloaded-text flag. Each direct test
 * sets Search.CurrentSearch before calling SearchWord and reads the matches from that search's
 * SearchResult.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Job 10: searching the text of downloaded books, through the search window and through the
    /// search modes.
    /// </summary>
    public class SearchTests : IDisposable
    {
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        /// <summary>
        /// Read at construction, so Dispose can put the user's filter back.
        /// </summary>
        private readonly string _languageFilter = Registery.BookLanguageFilter;

        public SearchTests()
        {
            _fresh = _db + ".fresh";
            File.Copy(_db, _fresh, true);
            // "all" keeps the language filter from hiding the test books.
            Registery.BookLanguageFilter = "all";
        }

        public void Dispose()
        {
            Registery.BookLanguageFilter = _languageFilter;
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
            foreach (string id in new[] { "901", "902", "903" })
                File.Delete(Book.GetBookAddress_Text_Local(id).Replace('\\', '/'));
        }

        /// <summary>
        /// A book text built the way a download builds it, one section per HTML text.
        /// </summary>
        private static BookText MakeBook(string id, params string[] sections)
        {
            JsonBooks json = new JsonBooks();
            for (int i = 0; i < sections.Length; i++)
                json.indexs.Add(new JsonBookIndexInformations { iid = i.ToString(), title = "Section " + i, content = sections[i] });
            return BookText.GetBookText(new Book { Book_SiteID = id, BookName = "Book " + id }, json);
        }

        private static void SaveDownloadedBook(string id, bool textAvailable, params string[] sections)
        {
            new Book
            {
                Book_SiteID = id, BookName = "Book " + id, Author_ID = "0", Translator_ID = "0", Language = "en", PageCount = "1",
                RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today, Subject_ID = "", Categories = "",
                AtomicSubject_ID = "", IsActive = true, AvailableBookText = textAvailable
            }.Save();
            // Dispose deletes these books' local text files afterwards.
            MakeBook(id, sections).SaveBook();
        }

        [Fact]
        public void TheSearchWindowListsEachMatchOfTheDownloadedTextBooksWithItsSection()
        {
            SaveDownloadedBook("901", true, "<p>The caravan crossed the desert.</p>");
            SaveDownloadedBook("902", true, "<p>Stars at night.</p>", "<p>A caravan came home.</p>");
            // Book 903's text matches as well, but it is not marked as downloaded, so it must not
            // appear.
            SaveDownloadedBook("903", false, "<p>A caravan not marked as downloaded.</p>");
            FrmSearchInBooks frm = new FrmSearchInBooks();
            frm.Show();
            // The key is capitalised while the texts are not, so case is ignored here.
            frm.txtKey.Text = "Caravan";
            typeof(FrmSearchInBooks).GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            Button btnSearch = (Button)typeof(FrmSearchInBooks).GetField("btnSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            // The button stays disabled while the search runs; this waits up to 500 × 10 ms, 5
            // seconds, for it to come back.
            for (int i = 0; i < 500 && !btnSearch.Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            DataGridView grid = (DataGridView)typeof(FrmSearchInBooks).GetField("dgvResults", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            // Rows are sorted, so the check does not depend on the order in which results arrive.
            string[] rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " / " + r.Cells[1].Value).OrderBy(s => s).ToArray();
            frm.Close();

            // Book 902 matches only in its second section, "Section 1".
            Assert.Equal(new[] { "Book 901 / Section 0", "Book 902 / Section 1" }, rows);
        }

        [Theory]
        [InlineData("RED FOX", BookSearchMode.Strict, false, 1)]
        [InlineData("Red fox", BookSearchMode.Strict, true, 0)]
        [InlineData("red fox", BookSearchMode.JustOneWord, false, 5)]
        [InlineData("red fox", BookSearchMode.MustContainsAllWord, false, 1)]
        [InlineData("كتاب", BookSearchMode.Strict, false, 1)]
        [InlineData("كتاب", BookSearchMode.Strict, true, 0)]
        public void EachModeFindsItsMatchesAndMatchCaseKeepsLettersApart(string key, BookSearchMode mode, bool matchCase, int expected)
        {
            // All words must share one line; "كتاب" with Arabic kaf meets the Persian one only when
            // case is ignored.
            BookText book = MakeBook("904", "<p>The red fox met the Red hen.</p>", "<p>A fox sleeps.<br/>A red barn.</p>", "<p>یک کتاب</p>");
            Search search = new Search(key, mode, SearchPart.All, matchCase, null);
            Search.CurrentSearch = search;

            book.SearchWord();

            // With case ignored, JustOneWord counts red, fox and Red on line one plus fox and red
            // in section two, 5 in all. "RED FOX" meets "red fox" once, while "Red fox" with case
            // kept is absent. MustContainsAllWord finds both words only on line one.
            Assert.Equal(expected, search.SearchResult.Count);
            Assert.All(search.SearchResult, r => Assert.Equal("Book 904", r.BookName));
        }

        [Fact]
        public void ASearchKeepsItsKeyWhenAnotherSearchIsMade()
        {
            BookText book = MakeBook("906", "<p>A red barn.</p>");
            Search search = new Search("barn", BookSearchMode.Strict, SearchPart.All, false, null);
            Search.CurrentSearch = search;
            // Creating another search must not change the current one: only "barn" is sought, and
            // found once.
            new Search("fox", BookSearchMode.Strict, SearchPart.All, false, null);

            book.SearchWord();

            Assert.Single(search.SearchResult);
        }

        [Fact]
        public void AMatchPositionIsOnePastItsSectionStartPlusItsOffsetInTheSectionText()
        {
            BookText book = MakeBook("905", "<p>The red fox.</p>", "<p>A fox sleeps.<br/>A red barn.</p>");
            Search search = new Search("barn", BookSearchMode.Strict, SearchPart.All, false, null);
            Search.CurrentSearch = search;

            book.SearchWord();

            BookIndex section = book.BookIndexes[1];
            // The match sits one past the section's Index_StartIndex plus the offset of "barn" in
            // that section's text.
            Assert.Equal(section.Index_StartIndex + 1 + section.MatchCaseText.IndexOf("barn"), search.SearchResult.Single().Founded_StartIndex);
        }
    }
}
