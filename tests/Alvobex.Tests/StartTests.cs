/*
 * Runs Program.Start and the main window's Languages menu against the real database and user
 * settings, and undoes their side effects around each test. The constructor copies the database
 * file aside, adds an author with a Farsi and an English name, and sets the language to farsi.
 * Dispose puts back the language that was saved before the test, reloads it, and copies the
 * database file back. Tests switch language through ChooseLanguage, which calls the form's private
 * click handler by reflection instead of clicking, and pump the message loop with
 * Application.DoEvents so that shown windows lay out and background work can finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Jobs 1 and 17: the start through Program's own start-up steps, and the Languages menu of the
    /// main window. The database and the saved language are put back afterwards.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The database path with every backslash turned into a forward slash; both File.Copy calls
        /// use this form.
        /// </summary>
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        /// <summary>
        /// This is read once per test instance, and field initializers run before the constructor
        /// body, so it holds the language from before this test sets farsi. It is null when no
        /// value was ever written.
        /// </summary>
        private readonly object _savedLanguage = SavedLanguage();

        public StartTests()
        {
            _fresh = _db + ".start";
            // Overwriting lets a copy left over from an earlier run that never reached Dispose be
            // replaced instead of failing.
            File.Copy(_db, _fresh, true);
            // Tests read author 9001 back through GetAuthorByID to see which of the two names the
            // current language picks.
            new Author { Author_SiteID = "9001", AuthorName_Fa = "نویسنده", AuthorName_En = "Writer", RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today }.Save();
            Registery.ProgramLanguage = "farsi";
        }

        public void Dispose()
        {
            // Falls back to farsi when no language had been saved before the test.
            Registery.ProgramLanguage = (_savedLanguage ?? "farsi").ToString();
            // Reloads the texts so that later tests in the same process do not keep a language
            // that a test switched to.
            Languages.LoadLanguage(Registery.ProgramLanguage);
            // Copying the file back drops the author and any news or messages that the tests
            // added.
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
        }

        private static object SavedLanguage()
        {
            // CreateSubKey opens the key and creates it if it is missing, so the read does not
            // fail on a fresh profile. GetValue returns null when the value is absent.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("MisatixLibrary"))
                return key.GetValue("SelectedLanguage");
        }

        private static string MenuText(FrmMain main, string item)
        {
            // Looks the item up by its Name among the top-level items; if there is no such name,
            // the indexer gives null and reading Text throws.
            return main.MainMenuStrip.Items[item].Text;
        }

        /// <summary>Chooses the language from the Languages menu and returns the menu.</summary>
        private static ToolStripMenuItem ChooseLanguage(FrmMain main, string name)
        {
            ToolStripMenuItem languages = (ToolStripMenuItem)main.MainMenuStrip.Items["languagesToolStripMenuItem"];
            // Single throws unless exactly one dropdown item has a Tag whose LanguageName matches.
            // That item is passed as the sender, as a real click would pass it.
            typeof(FrmMain).GetMethod("languageMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { languages.DropDownItems.Cast<ToolStripItem>().Single(i => ((Languages)i.Tag).LanguageName == name), EventArgs.Empty });
            return languages;
        }

        [Fact]
        public void TheMainWindowOpensInTheSavedLanguageWithItsDataLoaded()
        {
            // English is loaded first, so the Farsi assertions can only pass if Start itself loads
            // the saved language.
            Languages.LoadLanguage("english");

            using (FrmMain main = Program.Start())
            {
                Assert.Equal("farsi", Languages.CurrentLanguage.LanguageName);
                Assert.Equal("کتابخانه Alvobex", main.Text);
                Assert.Equal("کتاب ها", MenuText(main, "booksSToolStripMenuItem"));
                Assert.Equal("فارسی", MenuText(main, "languagesToolStripMenuItem"));
                Assert.NotNull(main.BackgroundImage);
                // The author's name follows the current language, so with farsi loaded the Farsi
                // name comes back.
                Assert.Equal("نویسنده", Author.GetAuthorByID("9001").AuthorName);
            }
        }

        [Fact]
        public void ASwitchOverTheNewsKeepsTheBookListBehindItAtItsSizeAndTakesAwayTheOldNewsPanels()
        {
            // A local message newer than the server's keeps the start-up prompt away.
            new MisatixMessage { ID = int.MaxValue, Title = "", Body = "", UnformattedBody = "", RegisterDate = DateTime.Today }.SaveToLocalDataBase();
            // A news item in the database gives the news window something to turn into panels.
            new News { News_SiteID = "9001", Language = "fa", Title = "خبر", ShortBody = "", Body = "", NewsDate = DateTime.Today }.Save();
            using (FrmMain main = Program.Start())
            {
                main.Show();
                FrmBookList list = new FrmBookList { MdiParent = main };
                list.Show();
                Control details = list.Controls.Find("tpAllBook_grp2", true).Single();
                Application.DoEvents();
                // Records each control's name and left and right edges inside the details group
                // after layout, so they can be compared after the switch.
                string[] designed = details.Controls.Cast<Control>().Select(c => c.Name + " " + c.Left + "-" + c.Right).ToArray();
                FrmNews news = new FrmNews { MdiParent = main };
                news.Show();
                Control panels = news.Controls.Find("pnlNews", true).Single();
                DateTime end = DateTime.Now.AddSeconds(20);
                // Waits up to 20 seconds for the first panel while pumping messages; if none
                // appears, the indexing below throws.
                while (panels.Controls.Count == 0 && DateTime.Now < end)
                    Application.DoEvents();
                Control shownPanel = panels.Controls[0];

                ChooseLanguage(main, "english");

                // A panel taken off the news screen gets no more mouse events.
                Assert.True(shownPanel.IsDisposed);
                // Activating the list makes it lay out again before its edges are compared with
                // the recorded ones.
                list.Activate();
                Application.DoEvents();
                Assert.Equal(designed, details.Controls.Cast<Control>().Select(c => c.Name + " " + c.Left + "-" + c.Right));
                news.Close();
                list.Close();
            }
        }

        [Fact]
        public void EnglishFromTheLanguageMenuTurnsTheOpenWindowsAndAuthorsAndHoldsForTheNextStart()
        {
            // Messages waiting on the server are taken now, so the start's message check finds none.
            MisatixMessage.GetNewMessages();
            using (FrmMain main = Program.Start())
            {
                main.Show();
                FrmBookList list = new FrmBookList { MdiParent = main };
                list.Show();
                Application.DoEvents();
                // Both main-window panels are expected to be hidden while the book list is open.
                Assert.False(main.Controls["pnlScreen"].Visible);
                Assert.False(main.Controls["pnlSettings"].Visible);
                ToolStripMenuItem languages = ChooseLanguage(main, "english");

                // The title also names the maximised child window.
                Assert.StartsWith("Alvobex Library", main.Text);
                Assert.Equal("Books", MenuText(main, "booksSToolStripMenuItem"));
                Assert.Equal("English", languages.Text);
                // The tab page of the book list, which was already open, is expected to take the
                // English text as well.
                Assert.Equal("Library books", list.Controls.Find("tpAllBook", true).Single().Text);
                Assert.Equal("Writer", Author.GetAuthorByID("9001").AuthorName);
                // The registry value is expected to hold the new choice, so that the next start
                // opens in English.
                Assert.Equal("english", SavedLanguage());
                using (FileStream reader = File.OpenRead(Path.Combine(Application.StartupPath, "lang.lng")))
                    Assert.Equal("Alvobex Library", ((Dictionary<int, string>)new BinaryFormatter().Deserialize(reader))[43]);
            }
        }
    }
}
