using System;
using System.IO;

namespace Alvobex.Tests
{
    /// <summary>
    /// Each test starts from the built database, the farsi text and every book language, with a main
    /// window that is not shown (so its start-up work, the message check, does not run); all of it is
    /// put back after the test.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        private readonly string _languageFilter = Registery.BookLanguageFilter;
        protected readonly FrmMain _main;

        protected MainWindowTest()
        {
            _fresh = _db + ".fresh";
            File.Copy(_db, _fresh, true);
            Registery.BookLanguageFilter = "all";
            Languages.LoadLanguage("farsi");
            _main = new FrmMain();
            Program.MainForm = _main;
        }

        public virtual void Dispose()
        {
            _main.Dispose();
            Registery.BookLanguageFilter = _languageFilter;
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
        }
    }
}
