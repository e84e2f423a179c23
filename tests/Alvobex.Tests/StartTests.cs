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
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        private readonly object _savedLanguage = SavedLanguage();

        public StartTests()
        {
            _fresh = _db + ".start";
            File.Copy(_db, _fresh, true);
            new Author { Author_SiteID = "9001", AuthorName_Fa = "نویسنده", AuthorName_En = "Writer", RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today }.Save();
            Registery.ProgramLanguage = "farsi";
        }

        public void Dispose()
        {
            Registery.ProgramLanguage = (_savedLanguage ?? "farsi").ToString();
            Languages.LoadLanguage(Registery.ProgramLanguage);
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
        }

        private static object SavedLanguage()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("MisatixLibrary"))
                return key.GetValue("SelectedLanguage");
        }

        private static string MenuText(FrmMain main, string item)
        {
            return main.MainMenuStrip.Items[item].Text;
        }

        [Fact]
        public void TheMainWindowOpensInTheSavedLanguageWithItsDataLoaded()
        {
            Languages.LoadLanguage("english");

            using (FrmMain main = Program.Start())
            {
                Assert.Equal("farsi", Languages.CurrentLanguage.LanguageName);
                Assert.Equal("کتابخانه Alvobex", main.Text);
                Assert.Equal("کتاب ها", MenuText(main, "booksSToolStripMenuItem"));
                Assert.Equal("فارسی", MenuText(main, "languagesToolStripMenuItem"));
                Assert.NotNull(main.BackgroundImage);
                Assert.Equal("نویسنده", Author.GetAuthorByID("9001").AuthorName);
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
                Assert.False(main.Controls["pnlScreen"].Visible);
                Assert.False(main.Controls["pnlSettings"].Visible);
                ToolStripMenuItem languages = (ToolStripMenuItem)main.MainMenuStrip.Items["languagesToolStripMenuItem"];
                MethodInfo click = typeof(FrmMain).GetMethod("languageMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);

                click.Invoke(main, new object[] { languages.DropDownItems.Cast<ToolStripItem>().Single(i => ((Languages)i.Tag).LanguageName == "english"), EventArgs.Empty });

                // The title also names the maximised child window.
                Assert.StartsWith("Alvobex Library", main.Text);
                Assert.Equal("Books", MenuText(main, "booksSToolStripMenuItem"));
                Assert.Equal("English", languages.Text);
                Assert.Equal("Library books", list.Controls.Find("tpAllBook", true).Single().Text);
                Assert.Equal("Writer", Author.GetAuthorByID("9001").AuthorName);
                Assert.Equal("english", SavedLanguage());
                using (FileStream reader = File.OpenRead(Path.Combine(Application.StartupPath, "lang.lng")))
                    Assert.Equal("Alvobex Library", ((Dictionary<int, string>)new BinaryFormatter().Deserialize(reader))[43]);
            }
        }
    }
}
