/*
 * Drives the main window and its menu features against the built database, reaching private
 * handlers, fields and static members through reflection. The constructor copies the database file
 * aside and loads the "farsi" language, and Dispose copies that snapshot back, so each test starts
 * from the same data. Call and Field find members by name. WithMainWindow saves a local message,
 * shows a new main window and restores Program.MainForm afterwards. Tests that change static
 * state, such as the updater delegate, the program font, registry values, the close flag or
 * environment variables, put it back in finally blocks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using PDFViewer;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Jobs 15, 16 and 18-22: backup and restore, program update, program font, screen modes, tray,
    /// help and links. Each test works on the built database and puts the fresh copy back
    /// afterwards.
    /// </summary>
    public class ProgramMenuTests : IDisposable
    {
        /// <summary>
        /// Covers private, public, instance and static members, so the helpers below can reach any
        /// of them.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;

        public ProgramMenuTests()
        {
            // xUnit builds a new instance for each test, so every test takes its own uniquely
            // named snapshot.
            _fresh = _db + "." + Guid.NewGuid().ToString("N");
            File.Copy(_db, _fresh, true);
            Languages.LoadLanguage("farsi");
        }

        public void Dispose()
        {
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
        }

        private static object Call(object target, string method, params object[] args)
        {
            // A Type target means a static method, invoked with a null instance; GetMethod by name
            // alone throws AmbiguousMatchException when the name is overloaded.
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(method, Any).Invoke(target is Type ? null : target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Looks the field up on the target's runtime type, so a private field declared on a
            // base class is not found.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        /// <summary>
        /// Shows a main window for the job and puts the earlier one back afterwards. A local message
        /// newer than any on the server keeps the start-up "new messages" prompt away.
        /// </summary>
        private static void WithMainWindow(Action<FrmMain> job)
        {
            new MisatixMessage { ID = int.MaxValue, Title = "", Body = "", UnformattedBody = "", RegisterDate = DateTime.Today }.SaveToLocalDataBase();
            // Kept so the finally block can put it back, whatever the new window or the job
            // changed.
            FrmMain earlier = Program.MainForm;
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                job(main);
            }
            finally
            {
                // Disposed in finally, so a failing job does not leave the window open.
                main.Dispose();
                Program.MainForm = earlier;
            }
        }

        [Fact]
        public void RestoringABackupBringsBackARemovedFavourite()
        {
            // The author is saved first because the book below carries Author_ID "7"; both lists
            // are then loaded so GetBook finds the book.
            new Author { Author_SiteID = "7", AuthorName_Fa = "نویسنده", RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today }.Save();
            new Book
            {
                Book_SiteID = "41", BookName = "کتاب", Author_ID = "7", Translator_ID = "0", Language = "fa", PageCount = "12",
                RegisterInSite_Date = DateTime.Today, Update_Date = DateTime.Today, Subject_ID = "", Categories = "", AtomicSubject_ID = "", IsActive = true
            }.Save();
            Data.LoadAuthors();
            Data.LoadBooks();
            Book.GetBook("41").UpdateFavorite(true);
            string backup = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".bak");

            // The backup is taken while the favourite flag is set, so it holds true.
            Backup.FullBackup(backup, BackupMode.DataBaseOnly);
            Book.GetBook("41").UpdateFavorite(false);
            // Reloading shows that the cleared flag reached the database, not only the book in
            // memory.
            Data.LoadBooks();
            Assert.False(Book.GetBook("41").Favorite);
            // RestoreBackup is static, so Call receives the form type rather than an instance.
            Call(typeof(frmBackupAndRestore), "RestoreBackup", backup);

            // No reload happens here, so this also requires the restore to refresh the loaded book
            // list.
            Assert.True(Book.GetBook("41").Favorite);
            File.Delete(backup);
        }

        [Fact]
        public void ARestoreThatCannotWriteAFileFails()
        {
            string book = Book.GetBookDirectory().Replace('\\', '/') + "restore-" + Guid.NewGuid().ToString("N");
            string backup = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + ".bak");
            File.WriteAllText(book, "text");
            // The full backup is taken while the path is still a file.
            Backup.FullBackup(backup, BackupMode.Full);
            File.Delete(book);
            // A directory with the same name now blocks the restore from writing the file back, so
            // Restore must throw.
            Directory.CreateDirectory(book);
            try
            {
                Assert.ThrowsAny<Exception>(() => Backup.Restore(backup));
            }
            finally
            {
                Directory.Delete(book);
                File.Delete(backup);
            }
        }

        [Fact]
        public void UpdateCheckAgainstANewerVersionStartsTheUpdater()
        {
            Servers.EnsureContentServer();
            string started = null;
            // The static delegate is swapped for one that only records the updater path and its
            // arguments; finally puts the old one back.
            Action<string, string> runUpdater = FrmCheckUpdate.RunUpdater;
            FrmCheckUpdate.RunUpdater = (updater, arguments) => started = updater + " " + arguments;
            try
            {
                using (FrmCheckUpdate frm = new FrmCheckUpdate())
                {
                    // Reading Handle creates the window handle without showing the form.
                    IntPtr handle = frm.Handle;
                    Call(frm, "CheckVersion");
                }
            }
            finally
            {
                FrmCheckUpdate.RunUpdater = runUpdater;
            }

            string updaterPath = Path.Combine(Application.StartupPath, "Update.exe");
            Assert.True(File.Exists(updaterPath));
            // Expected text: updater path, a space, then "#" + startup folder + "#" + executable
            // path.
            Assert.Equal(updaterPath + " #" + Application.StartupPath + "#" + Application.ExecutablePath, started);
        }

        [Fact]
        public void HelpShowsTheHelpPdfWithoutTheBookTools()
        {
            using (FrmHelp frm = new FrmHelp())
            {
                frm.Show();
                PdfViewer viewer = Field<PdfViewer>(frm, "pdfViewer");

                PicBox[] pages = viewer.Controls.Find("pnlContainer", true).Single().Controls.OfType<PicBox>().ToArray();
                // The pages render on worker threads; the window closes once they are in.
                for (int i = 0; i < 200 && !pages.All(p => !p.RequestedForLoad || p.Image != null); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                Assert.Equal(Help.GetHelpFileName(), viewer.PdfFileAddress);
                // Page boxes keep their zero-based index in Tag; the first page must have been
                // drawn.
                Assert.NotNull(pages.Single(p => (int)p.Tag == 0).Image);
                Assert.False(viewer.Controls.Find("btnSave", true).Single().Visible);
                frm.Close();
            }
            // The static IsOpen flag must clear once the window has closed.
            Assert.False(FrmHelp.IsOpen);
        }

        [Fact]
        public void ChosenFontReachesEveryOpenWindow()
        {
            // CreateSubKey opens the key if it exists; the current value is kept so finally can
            // restore or remove it.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
            object stored = key.GetValue("ProgramFont");
            try
            {
                WithMainWindow(main =>
                {
                    using (FrmAbout about = new FrmAbout())
                    using (FrmContactUs contactUs = new FrmContactUs())
                    {
                        about.Show();
                        contactUs.Show();
                        Font chosen = new Font("DejaVu Serif", 15);
                        Registery.ProgramFont = chosen;
                        // The font is stored first, then the refresh must carry it to the main
                        // window and both dialogs.
                        Call(main, "RefreshAllFormInterfaces");

                        foreach (Control ctrl in new[] { Field<Control>(main, "menuStrip1"), Field<Control>(about, "btnOK"), Field<Control>(contactUs, "lblText") })
                        {
                            Assert.Equal(chosen.Name, ctrl.Font.Name);
                            Assert.Equal(15, ctrl.Font.Size);
                        }
                        about.Close();
                    }
                });
            }
            finally
            {
                // DeleteValue with false does not throw when the value was never there.
                if (stored == null)
                    key.DeleteValue("ProgramFont", false);
                else
                    key.SetValue("ProgramFont", stored);
                // The static _programFont field is cleared too, so the chosen font does not stay
                // there for later tests.
                typeof(Registery).GetField("_programFont", Any).SetValue(null, null);
            }
        }

        [Fact]
        public void EachScreenModeApplies()
        {
            WithMainWindow(main =>
            {
                Control menu = Field<Control>(main, "menuStrip1");

                // Full mode hides the menu, drops the border, stays on top and covers the primary
                // screen.
                Field<RadioButton>(main, "rdoFullScreen_FullMode").Checked = true;
                Assert.False(menu.Visible);
                Assert.Equal(FormBorderStyle.None, main.FormBorderStyle);
                Assert.True(main.TopMost);
                Assert.Equal(Screen.PrimaryScreen.Bounds, main.Bounds);

                // This mode keeps the borderless full-screen bounds but shows the menu again.
                Field<RadioButton>(main, "rdoFullScreen_NormalMode").Checked = true;
                Assert.True(menu.Visible);
                Assert.Equal(FormBorderStyle.None, main.FormBorderStyle);
                Assert.Equal(Screen.PrimaryScreen.Bounds, main.Bounds);

                // Normal mode brings back a fixed border and drops TopMost.
                Field<RadioButton>(main, "RdoNormalScreenMode").Checked = true;
                Assert.True(menu.Visible);
                Assert.Equal(FormBorderStyle.FixedSingle, main.FormBorderStyle);
                Assert.False(main.TopMost);
            });
        }

        [Fact]
        public void TrayHidesAndReturnsTheWindowAndClosingHidesIt()
        {
            WithMainWindow(main =>
            {
                Call(main, "HideProgramSToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.False(main.Visible);
                // Opening the tray menu while the window is hidden enables Return and disables
                // Hide.
                Call(main, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                Assert.True(Field<ToolStripItem>(main, "returnToPrograSToolStripMenuItem").Enabled);
                Assert.False(Field<ToolStripItem>(main, "HideProgramSToolStripMenuItem").Enabled);

                Call(main, "returnToPrograSToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(main.Visible);
                // With CloseByApplication false, closing only hides the window, so it stays usable
                // for the double-click below.
                main.Close();
                Assert.False(main.Visible);
                Call(main, "notifyIcon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(main.Visible);

                // A static flag, reset in finally so later windows go back to hiding on close.
                FrmMain.CloseByApplication = true;
                try
                {
                    main.Close();
                    Assert.True(main.IsDisposed);
                }
                finally
                {
                    FrmMain.CloseByApplication = false;
                }
            });
        }

        [Fact]
        public void AndroidMenuItemReachesTheBrowser()
        {
            // GetTempFileName creates the file empty, so the wait below ends once something is
            // written to it.
            string log = Path.GetTempFileName();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            // The stubs folder goes first on PATH, joined with ':', so its browser command is
            // found before any other and writes the address it receives to BROWSER_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "stubs", "Browser")) + ":" + path);
            try
            {
                using (FrmMain main = new FrmMain())
                    Field<ToolStripItem>(main, "androidToolStripMenuItem").PerformClick();
                for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++)
                    Thread.Sleep(100);

                Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Books", File.ReadAllText(log).Trim());
            }
            finally
            {
                // PATH and BROWSER_LOG are put back even when the click or an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("BROWSER_LOG", null);
                File.Delete(log);
            }
        }
    }
}
