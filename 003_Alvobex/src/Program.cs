using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Alvobex.Tests")]

namespace Alvobex
{
    static class Program
    {
        /// <summary>
        /// The main window; FrmMain sets it in its Load.
        /// </summary>
        public static FrmMain MainForm { get; set; }

        /// <summary>
        /// Family name of the program font.
        /// </summary>
        public static string SelectedFont { get; set; }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmMain frmMain = Start();
            if (frmMain != null)
                Application.Run(frmMain);
        }

        /// <summary>
        /// The work before the main window runs: language, database check, data tables. Returns the
        /// main window, or null when the database cannot be used (the user has been told).
        /// </summary>
        internal static FrmMain Start()
        {
            // The main window reads the language's text and pictures as it is built.
            Languages.LoadLanguage(Registery.ProgramLanguage);

            if (!Connection.TestDataBaseFile())
            {
                FrmMessage frm = new FrmMessage(Languages.GetTextByCode(1463), false, 500, Languages.GetTextByCode(1464), MessageIcon.Error);
                frm.ShowDialog();
                return null;
            }
            SelectedFont = Registery.ProgramFont.Name;

            LoadData();
            Time.TimeWithServer();

            return new FrmMain();
        }

        /// <summary>
        /// Reads the tables the screens use. Books are read last: each book row looks up its
        /// author, translator and category.
        /// </summary>
        internal static void LoadData()
        {
            Data.LoadCategories();
            Data.LoadAuthors();
            Data.LoadTranslators();
            Data.LoadNoteSubjects();
            Data.LoadNews();
            Data.LoadBooks();
        }
    }
}
