/*
 * Drives the book list screens end to end against the content server. Each test usually runs the
 * update window to fill the library, then opens FrmBookList and works it by reflection: it reads
 * private fields and calls private event handlers the way a click would. Background work is
 * awaited by pumping the message loop (Wait, Settle). Modal dialogs raised along the way are
 * answered by a timer in Answer. Dispose closes the list, runs the base cleanup, deletes every
 * file in the book, book image and author image folders, and reloads the data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Jobs 2-6: the book list update from the content server, the book list (modes, filters,
    /// search), downloads, favourites and deletion, each starting from an empty library.
    /// </summary>
    public class BookListTests : MainWindowTest
    {
        /// <summary>
        /// The list opened by OpenList or by the double-click test; Dispose closes it only when it
        /// is set.
        /// </summary>
        private FrmBookList _list;

        public BookListTests()
        {
            // The content server is readied and the program's tables loaded before any test body
            // runs, so the first Data or Book query sees the current database.
            Servers.EnsureContentServer();
            Program.LoadData();
        }

        public override void Dispose()
        {
            if (_list != null) _list.Close();
            base.Dispose();
            // The stored paths use backslashes, which Directory.GetFiles does not treat as
            // separators on Unix-like runtimes, so they are turned into '/' first.
            foreach (string dir in new[] { Book.GetBookDirectory(), Book.GetBookImageDirectory(), Author.GetAuthorImageDirectory() })
                foreach (string file in Directory.GetFiles(dir.Replace('\\', '/')))
                    File.Delete(file);
            // Reloading after the files are gone keeps Data in step with the emptied folders for
            // the next test.
            Program.LoadData();
        }

        /// <summary>Books > Update book list: FrmUpdateList runs its four stages and reports success.</summary>
        private static void Update()
        {
            // The update runs inside Answer, so the message box it shows at the end is confirmed
            // without a user; afterwards a Tag of "Close" on the cancel button marks a finished
            // run.
            using (FrmUpdateList frm = new FrmUpdateList())
            {
                Answer(() =>
                {
                    frm.Show();
                    // Wait keeps the message loop running while the private download thread works,
                    // so its calls back onto the form are processed.
                    Wait(() => !Field<System.Threading.Thread>(frm, "newBookDownloadThread").IsAlive);
                });
                Assert.Equal("Close", Field<Button>(frm, "btnCancel").Tag);
            }
        }

        /// <summary>
        /// Only the runtime type's own instance fields and inherited public ones are found; for an
        /// unknown name GetField returns null and the GetValue call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name, object sender = null)
        {
            // Handlers are called with (sender, EventArgs.Empty), so only two-parameter handlers
            // fit; an exception inside one arrives wrapped in TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { sender, EventArgs.Empty });
        }

        /// <summary>
        /// A timeout fails through the final assert rather than hanging the test.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            // Twenty seconds is the limit for every background wait in these tests.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
            Assert.True(done());
        }

        /// <summary>Runs act while every modal window it opens is answered: a message box with OK, others by answer.</summary>
        private static void Answer(Action act, Func<Form, bool> answer = null)
        {
            // This is the WinForms timer, whose Tick runs on the UI thread and keeps firing inside
            // a modal dialog's own message loop, so it reaches dialogs that block act.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms counts as the front dialog; with
                    // none open the tick does nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // FrmMessage boxes are confirmed through their accept button; any other dialog
                    // goes to answer, which may work the dialog itself and returns whether Answer
                    // should close it.
                    if (dialog is FrmMessage)
                        ((Button)dialog.AcceptButton).PerformClick();
                    else if (dialog != null && answer(dialog))
                        dialog.Close();
                };
                timer.Start();
                // The timer is disposed as soon as act returns, so dialogs opened afterwards are
                // not answered.
                act();
            }
        }

        private FrmBookList OpenList()
        {
            _list = new FrmBookList();
            _list.Show();
            // The list is ready once its private array of original nodes exists and its private
            // loading flag is false.
            Wait(() => Field<STreeNode[]>(_list, "treeListOrginalNode") != null && !(bool)typeof(FrmBookList).GetProperty("FormLoadingDataOrChangingInteface", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_list));
            return _list;
        }

        private bool Downloading
        {
            get { return (bool)typeof(FrmBookList).GetProperty("Downloading", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_list); }
        }

        private TreeView Tree
        {
            get { return Field<TreeView>(_list, "tpAllBook_tvLists"); }
        }

        private string[] Shown()
        {
            // Only top-level node texts, in tree order; in the author and subject modes these are
            // group names and the books sit one level down.
            return Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private void Filter(int index)
        {
            // Setting SelectedIndex raises the change event that refilters the list. In these
            // tests 0 shows all books, 1 those with a PDF, 2 those without, 3 favourites and 4 new
            // books.
            Field<ComboBox>(_list, "tpAllBook_cmbShowListModel").SelectedIndex = index;
        }

        private void Select(string bookName)
        {
            // Single throws when the name is missing or repeated at the top level, so this works
            // only in the by-name mode.
            Tree.SelectedNode = Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == bookName);
        }

        /// <summary>Runs the message loop for the given time; the default lets the reload the list starts in the background (Data.LoadBookThreadStart) finish.</summary>
        private static void Settle(double seconds = 0.5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        private static bool[] Availability(string id)
        {
            // Settles first so a background reload cannot overwrite the fresh load; the result is
            // {text available, PDF available}.
            Settle();
            Data.LoadBooks();
            Book book = Book.GetBook(id);
            return new[] { book.AvailableBookText, book.AvailablePdf };
        }

        /// <summary>
        /// By the assertions below, Tales is site id 3, Iran 4 and Cities 2.
        /// </summary>
        private const string Tales = "Tales of the Silk Road", Iran = "ایران در گذر زمان", Cities = "تاریخ شهرهای کهن", Garden = "گل‌های باغ";

        [Fact]
        public void TheUpdateFillsAnEmptyLibraryWithBooksAuthorsTranslatorsSubjectsAndPictures()
        {
            // The test requires a library that is empty at the start.
            Assert.Equal(0, Data.BookDataTable.Rows.Count);
            // The flag arrays of the lists were sized when the library was still empty.
            DataList.Books_Checked = new bool[0];
            DataList.Authors_Checked = new bool[0];

            Update();

            Book book = Book.GetBook("2");
            Assert.Equal(Cities, book.BookName);
            Assert.Equal("جان کارتر", book.AuthorInfo.AuthorName);
            Assert.NotNull(book.TranslatorInfo);
            Assert.Equal("تاریخ / تاریخ ایران", book.BookCategories);
            Assert.True(book.IsNew);
            Assert.NotNull(book.BookImage);
            Assert.NotNull(Author.GetAuthorImage("1"));
            // Four books arrive, but grouping by author gives three nodes because Tales and Cities
            // share an author.
            Assert.Equal(4, Data.BookDataTable.Rows.Count);
            Assert.Equal(3, DataList.GetBookList(BookSortMode.ByAuthor, ShowListModel.AllBooks).Length);
        }

        [Fact]
        public void AnUpdateAsksForTheBooksChangedSinceTheNewestStoredDateAndStoresNoBookTwice()
        {
            // Asks the server for books changed since the newest stored update date, sent as a
            // Unix timestamp; on an empty library this yields all four books.
            Func<List<Book>> changed = () => JSONMisatix.GetUpdatedBooks(Tools.GetUnixTimeStamp(Book.GetMaxBookUpdateDate()).ToString());
            Assert.Equal(4, changed().Count);

            Update();
            Assert.Equal(new DateTime(2014, 6, 4, 10, 0, 0), Book.GetMaxBookUpdateDate());
            // Book 4 is still reported after one update, so the second update gets it again; the
            // row count staying at four shows it is updated in place, not added.
            Assert.Equal("4", changed().Single().Book_SiteID);

            Update();
            Assert.Equal(4, Data.BookDataTable.Rows.Count);
        }

        [Fact]
        public void TheListShowsTheBooksOfEachModeFilterAndLanguage()
        {
            Update();
            // Book 2 gets a PDF and book 3 becomes a favourite, so filters 1 and 3 each hold a
            // single book.
            Book.UpdateBookPdfAvailability(true, "2", DateTime.Now);
            Book.GetBook("3").UpdateFavorite(true);
            Data.LoadBooks();
            OpenList();
            Assert.Equal(new[] { Tales, Iran, Cities, Garden }, Shown());

            string[][] filtered = new string[4][];
            foreach (int i in new[] { 1, 2, 3 })
            {
                Filter(i);
                filtered[i] = Shown();
            }
            Assert.Equal(new[] { Cities }, filtered[1]);
            Assert.Equal(new[] { Tales, Iran, Garden }, filtered[2]);
            Assert.Equal(new[] { Tales }, filtered[3]);
            // Only the book shown when the list opened is no longer new: rebuilding the list shows no book.
            Data.LoadBooks();
            Filter(4);
            Assert.Equal(new[] { Iran, Cities, Garden }, Shown());
            Filter(0);

            // Each handler is given its own menu item as sender, as a real click would.
            Call(_list, "tpAllBook_tsmiAuthorName_Click", Field<object>(_list, "tpAllBook_tsmiAuthorName"));
            Assert.Equal(new[] { "جان کارتر", "علی رحیمی", "مریم کریمی" }, Shown());
            Assert.Equal(new[] { Tales, Cities }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            Call(_list, "tpAllBook_tsmiBookSubject_Click", Field<object>(_list, "tpAllBook_tsmiBookSubject"));
            Assert.Equal(new[] { "ادبیات", "تاریخ" }, Shown());

            Call(_list, "tpAllBook_tsmiBookName_Click", Field<object>(_list, "tpAllBook_tsmiBookName"));
            // The shared language handler tells languages apart by sender; English leaves only
            // Tales.
            Call(_list, "Tsmi_FilterLanguage_Click", Field<object>(_list, "tpAllBook_tsmiLngEnglish"));
            Assert.Equal(new[] { Tales }, Shown());
            Call(_list, "Tsmi_FilterLanguage_Click", Field<object>(_list, "tpAllBook_tsmiLngAllLanguage"));
            Assert.Equal(4, Shown().Length);

            // Several languages: every language but Farsi.
            Answer(() => Call(_list, "tpAllBook_tsmiLngMultiLanguage_Click"), f =>
            {
                // The callback unticks Farsi and presses OK itself; returning false stops Answer
                // from closing the dialog a second time.
                Field<CheckBox>(f, "chkFarsi").Checked = false;
                Field<Button>(f, "btnOK").PerformClick();
                return false;
            });
            Assert.Equal(new[] { Tales }, Shown());
            // No book of the old list stays on the panel, and the language button follows the choice.
            Assert.Null(_list.CurrentBook);
            Assert.Equal(1157, Field<SButton>(_list, "tpAllBook_btnSelectedBookLanguage").TextCode);
        }

        [Fact]
        public void ADoubleClickOnTheEmptyMainWindowOpensTheList()
        {
            // A local message newer than the server's keeps the start-up prompt away.
            new MisatixMessage { ID = int.MaxValue, Title = "", Body = "", UnformattedBody = "", RegisterDate = DateTime.Today }.SaveToLocalDataBase();
            _main.Show();
            MdiClient client = _main.Controls.OfType<MdiClient>().Single();
            // OnDoubleClick is protected on Control, so it is invoked by reflection on the MDI
            // client area to raise the same event a real double-click would.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, new object[] { EventArgs.Empty });
            // Keeping the opened form in _list lets Dispose close it.
            _list = FrmBookList.OpenedBookListForm;
            Assert.True(FrmBookList.IsOpen);
        }

        [Theory]
        [InlineData("all", "")]
        [InlineData("fa", " AND BookLanguage='fa'")]
        [InlineData("ar,en,ur", " AND BookLanguage in ('ar','en','ur')")]
        public void TheLanguageFilterIsAddedToTheBookQuery(string filter, string condition)
        {
            // "all" adds nothing, one code gives an equality test and a comma list gives an IN
            // list with each code quoted.
            Assert.Equal(condition, Book.GetBookLanguageFilter(filter));
        }

        [Fact]
        public void TheSearchBoxFindsABookByNameOrById()
        {
            Update();
            OpenList();
            TextBox search = Field<TextBox>(_list, "tpAllBook_txtSearch");
            foreach (var query in new[] { new[] { "کهن", Cities }, new[] { "Silk Road", Tales }, new[] { "4", Iran } })
            {
                search.Text = query[0];
                // The tick handler is called directly instead of waiting for the timer, so each
                // query applies at once; the digits-only query "4" finds book 4 by its id.
                Call(_list, "SearchTimer_Tick");
                Assert.Equal(new[] { query[1] }, Shown());
            }
            search.Text = "";
            Call(_list, "SearchTimer_Tick");
            Assert.Equal(4, Shown().Length);
        }

        [Fact]
        public void ABookDownloadsItsTextAndPdfAndACancelledDownloadLeavesItUnavailable()
        {
            Update();
            OpenList();
            Select(Tales);
            // The wait ends when book 3's PDF is on disk and the list no longer reports a
            // download.
            Call(_list, "tpAllBook_tsmiDownloadBoth_Click");
            Wait(() => Book.CheckForExistBookPdfFile("3") && !Downloading);
            Assert.Equal(new[] { true, true }, Availability("3"));
            Assert.Equal(Tales, BookText.LoadBook("3").BookName);

            Select(Cities);
            Call(_list, "tpAllBook_tsmiDownloadPdfBook_Click");
            // Cancelled at the last moment: every byte has come, the file is not saved yet.
            Wait(() => Field<ProgressBar>(_list, "prgsBarDownloadBook").Value == 100);
            Call(_list, "btnCancelDownlod_Click");
            Settle();
            // Neither flag is set and no file is left, so the cancel threw away a PDF whose bytes
            // had all arrived; book 2's text was never requested.
            Assert.Equal(new[] { false, false }, Availability("2"));
            Assert.False(Book.CheckForExistBookPdfFile("2"));
        }

        [Fact]
        public void BooksDownloadedSecondsApartGetDownloadDatesAsFarApart()
        {
            Update();
            OpenList();
            foreach (string name in new[] { Tales, Iran })
            {
                Select(name);
                Call(_list, "tpAllBook_tsmiDownloadTextBook_Click");
                Wait(() => !Downloading);
                // Three seconds pass between the two downloads; the range of 2 to 10 seconds
                // allows for timing slack but fails if both books got the same date.
                Settle(3);
            }
            // Called only for its reload, so both Download_Date values are read fresh.
            Availability("3");
            Assert.InRange((Book.GetBook("4").Download_Date - Book.GetBook("3").Download_Date).TotalSeconds, 2, 10);
        }

        [Fact]
        public void SeveralBooksDownloadTogether()
        {
            Update();
            OpenList();
            // The first two top-level nodes are Tales and Iran, ids 3 and 4.
            using (FrmDownloadBooks frm = new FrmDownloadBooks(new List<TreeNode> { Tree.Nodes[0], Tree.Nodes[1] }))
            {
                frm.Show();
                Button start = Field<Button>(frm, "btnStartDownload");
                Wait(() => Field<DataGridView>(frm, "dgvDownloadList").Rows.Count == 2);
                // A click on the text and PDF headers unticks every book, a second one ticks them again.
                Action<int> header = column => frm.GetType().GetMethod("dgvDownloadList_ColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { null, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                header(2);
                header(3);
                Assert.False(start.Enabled);
                header(2);
                header(3);
                Assert.True(start.Enabled);
                start.PerformClick();
                // The start button's Tag returning to "Download" marks the batch as finished.
                Wait(() => (string)start.Tag == "Download");
                frm.Close();
            }
            Assert.Equal(new[] { true, true }, Availability("3"));
            Assert.Equal(new[] { true, true }, Availability("4"));
        }

        [Fact]
        public void ClosingTheDownloadWindowMidDownloadStopsTheDownload()
        {
            Update();
            OpenList();
            using (FrmDownloadBooks frm = new FrmDownloadBooks(new List<TreeNode> { Tree.Nodes[0], Tree.Nodes[1] }))
            {
                // Started once the rows are in, closed (as by the title bar) once a cell blinks.
                Answer(() => frm.ShowDialog(), f =>
                {
                    // Runs on every tick: it presses start while the button still reads "Download"
                    // and both rows are loaded, and closes the dialog once the colouring thread
                    // exists.
                    Button start = Field<Button>(f, "btnStartDownload");
                    if ((string)start.Tag == "Download" && Field<DataGridView>(f, "dgvDownloadList").Rows.Count == 2)
                        start.PerformClick();
                    return Field<System.Threading.Thread>(f, "_coloringCellThread") != null;
                });
                // Closing must have stopped the download timer, and the colouring thread is
                // expected to end within Wait's limit.
                Assert.False(Field<Timer>(frm, "downloadTimer").Enabled);
                Wait(() => !Field<System.Threading.Thread>(frm, "_coloringCellThread").IsAlive);
            }
        }

        [Fact]
        public void AFileWithoutALengthDownloadsWithAProgressBar()
        {
            // Port 0 lets the system choose a free port, read back from LocalEndpoint below.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            server.BeginAcceptTcpClient(r =>
            {
                using (TcpClient client = server.EndAcceptTcpClient(r))
                {
                    // The request is read once and ignored; the reply has no Content-Length, so
                    // the body ends when the using block closes the connection.
                    client.GetStream().Read(new byte[4096], 0, 4096);
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\nbook");
                    client.GetStream().Write(reply, 0, reply.Length);
                }
            }, null);
            byte[] file = new Download().GetFile("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/", new ProgressBar());
            server.Stop();
            Assert.Equal("book", Encoding.ASCII.GetString(file));
        }

        [Fact]
        public void AFavouriteIsListedByTheFavouriteFilterUntilItIsRemoved()
        {
            Update();
            OpenList();
            Select(Iran);
            Call(_list, "tpAllBook_tsmiAddToFavorite_Click");
            Settle();
            Filter(3);
            Assert.Equal(new[] { Iran }, Shown());

            Select(Iran);
            Call(_list, "tpAllBook_tsmiRemoveFromFavorite_Click");
            Settle();
            // Switching to 0 and back to 3 makes the filter run again, since setting the index it
            // already has raises no change event.
            Filter(0);
            Filter(3);
            Assert.Empty(Shown());
        }

        [Fact]
        public void DeletingRemovesTheFilesOfOneBookOrOfSeveralAndMarksThemUnavailable()
        {
            Update();
            foreach (string id in new[] { "2", "3", "4" })
            {
                // The files are written and the flags set directly, so there is something to
                // delete without a download.
                File.WriteAllText(Book.GetBookAddress_PDF_Local(id).Replace('\\', '/'), "pdf");
                File.WriteAllText(Book.GetBookAddress_Text_Local(id).Replace('\\', '/'), "text");
                Book.UpdateBookPdfAvailability(true, id, DateTime.Now);
                Book.UpdateBookTextAvailability(true, id, DateTime.Now);
            }
            Data.LoadBooks();
            OpenList();

            Select(Tales);
            // No callback is given, so any dialog raised here must be an FrmMessage for Answer to
            // confirm.
            Answer(() => Call(_list, "tpAllBook_tsmiDeleteBook_Click"));
            Assert.Equal(new[] { false, false }, Availability("3"));

            Call(_list, "contextMenuStripBookDownload_SelecetBook_Click");
            // The tree is in check-box mode after the call above; nodes 1 and 2 are Iran and
            // Cities, ids 4 and 2.
            Tree.Nodes[1].Checked = Tree.Nodes[2].Checked = true;
            // The removal dialog is closed once its close button is enabled.
            Answer(() => Call(_list, "contextMSDownload_tsmi_removeSelectedBooks_Click"), f => Field<Button>(f, "btnClose").Enabled);
            Assert.Equal(new[] { false, false }, Availability("4"));
            Assert.Equal(new[] { false, false }, Availability("2"));
            Assert.Empty(Directory.GetFiles(Book.GetBookDirectory().Replace('\\', '/')));
            Filter(2);
            // With no book downloaded any more, the not-downloaded filter lists all four.
            Assert.Equal(4, Shown().Length);
        }
    }
}
