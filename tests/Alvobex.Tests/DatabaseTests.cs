/*
 * Tests the local catalogue through Book, Author, Translator, Data and Connection on the real
 * database file. The constructor copies the file aside, and Dispose copies it back and deletes the
 * copy, so what a test writes, even text over the whole file, does not reach the next test. Tests
 * save rows, reload the shared tables through Data and read them back through the program's lookup
 * methods.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// The local catalogue (Data\BookLists.lst) through the program's own data classes. Each test
    /// works on the built database and puts the fresh copy back afterwards.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// The path is turned to '/' separators, as in the book list tests.
        /// </summary>
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;

        public DatabaseTests()
        {
            _fresh = _db + ".fresh";
            // Overwrites a copy left over from an earlier run.
            File.Copy(_db, _fresh, true);
        }

        public void Dispose()
        {
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
        }

        [Fact]
        public void BookIsSavedLoadedMarkedFavouriteAndCounted()
        {
            // The author is saved first so that the book's Author_ID "7" resolves to a name once
            // both are loaded.
            new Author { Author_SiteID = "7", AuthorName_Fa = "نویسنده", RegisterInSite_Date = new DateTime(2014, 1, 2), Update_Date = new DateTime(2014, 1, 3) }.Save();
            new Book
            {
                Book_SiteID = "41", BookName = "کتاب", Author_ID = "7", Translator_ID = "0", Language = "fa", PageCount = "12",
                RegisterInSite_Date = new DateTime(2014, 5, 1), Update_Date = new DateTime(2014, 6, 16, 10, 30, 0),
                Subject_ID = "", Categories = "", AtomicSubject_ID = "", IsActive = true
            }.Save();
            // All four tables are reloaded so the lookups below see the new rows.
            Data.LoadCategories();
            Data.LoadAuthors();
            Data.LoadTranslators();
            Data.LoadBooks();

            Book book = Book.GetBook("41");
            Assert.Equal("کتاب", book.BookName);
            Assert.Equal("نویسنده", book.AuthorInfo.AuthorName);
            Assert.False(book.Favorite);
            // Unknown ids leave the shared views showing every row again.
            Assert.Null(Book.GetBook("99"));
            Assert.Null(Author.GetAuthorByID("99"));
            Assert.Single(Data.BookDataTable.DefaultView);
            Assert.Single(Data.AuthorsDataTable.DefaultView);

            book.UpdateFavorite(true);
            Data.LoadBooks();
            Assert.True(Book.GetBook("41").Favorite);
            // With book 41 as the only stored book, the largest site id from Data and from Book is
            // 41, and the newest update date is its own.
            Assert.Equal(41, Data.MaxBookSiteID);
            Assert.Equal(41, Book.GetMaxBookID());
            Assert.Equal(new DateTime(2014, 6, 16, 10, 30, 0), Book.GetMaxBookUpdateDate());
        }

        [Fact]
        public void AuthorNamesAndBodiesAreStoredInTheirOwnLanguageColumns()
        {
            Author author = new Author { Author_SiteID = "8", RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today };
            author.AuthorName_Fa = "Fa"; author.AuthorName_Ar = "Ar"; author.AuthorName_Ur = "Ur"; author.AuthorName_My = "My";
            author.AuthorName_Pa = "Pa"; author.AuthorName_En = "En"; author.AuthorName_Ta = "Ta";
            author.Body_Fa = "Fa"; author.Body_Ar = "Ar"; author.Body_Ur = "Ur"; author.Body_My = "My";
            author.Body_Pa = "Pa"; author.Body_En = "En"; author.Body_Ta = "Ta";
            author.Save();
            Data.LoadAuthors();

            DataRow row = Data.AuthorsDataTable.Rows[0];
            foreach (string language in new[] { "Fa", "Ar", "Ur", "My", "Pa", "En", "Ta" })
            {
                Assert.Equal(language, row["AuthorName_" + language]);
                Assert.Equal(language, row["Body_" + language]);
            }
        }

        [Fact]
        public void AnUpdatedBookKeepsTheServersUpdateDate()
        {
            Servers.EnsureContentServer();
            new Book
            {
                Book_SiteID = "4", BookName = "Old", Author_ID = "2", Translator_ID = "0", Language = "fa", PageCount = "3",
                RegisterInSite_Date = new DateTime(2014, 5, 15), Update_Date = new DateTime(2014, 6, 3, 12, 0, 0), Subject_ID = "", Categories = "", AtomicSubject_ID = "", IsActive = true
            }.Save();
            Data.LoadBooks();

            UpdateData.UpdateBookList(null, null, null, null, null);
            // The picture file named after book 4 is deleted so the image folder is left empty for
            // other tests.
            File.Delete(Book.GetBookImageDirectory().Replace('\\', '/') + "4");

            // The stored date moves to the server's newer one instead of staying at the older
            // local date.
            Assert.Equal(new DateTime(2014, 6, 4, 10, 0, 0), Book.GetMaxBookUpdateDate());
        }

        [Fact]
        public void ChapterNodesAreBuiltWithoutTouchingTheClipboard()
        {
            // The clipboard is seeded so that any change to it during chapter parsing would show.
            System.Windows.Forms.Clipboard.SetText("mine");
            Book book = new Book { Chapters = "<?xml version=\"1.0\"?><indexs><index><title>One</title></index></indexs>" };

            Assert.Equal("One", book.GetChaptersNodes().Single().Text);
            Assert.Equal("mine", System.Windows.Forms.Clipboard.GetText());
        }

        [Fact]
        public void BookUpdateHistoryLeavesTheTranslatorsLoaded()
        {
            new Translator { Translator_SiteID = 3, TranslatorName_Fa = "مترجم", RegisterDate = DateTime.Today, UpdateDate = DateTime.Today }.Save();
            Data.LoadTranslators();

            // The history call must leave the translator table loaded and unfiltered.
            Data.GetBookUpdateHistory();

            Assert.Equal("مترجم", Translator.GetTranslatorByID("3").TranslatorName_Fa);
        }

        [Fact]
        public void AFileThatIsNotTheDatabaseFailsTheStartCheck()
        {
            Assert.True(Connection.TestDataBaseFile());
            File.WriteAllText(_db, "not a database");
            // Dispose restores the overwritten file.
            Assert.False(Connection.TestDataBaseFile());
        }
    }
}
