using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// A user-interface language and the text table of the current one. The languages are listed
    /// in bin\Languages\languages.txt (one a line, in menu order); each one's text is in
    /// bin\Languages\&lt;LanguageName&gt;.txt as "code&lt;TAB&gt;text" lines, where "\n" stands for a line
    /// break. Lines that are empty or start with '#' are skipped in both files.
    /// </summary>
    public class Languages
    {
        /// <summary>
        /// The available languages by LanguageName, in the order of languages.txt.
        /// </summary>
        public static Dictionary<string, Languages> langList = ReadLanguageList();

        public static Languages CurrentLanguage { get; set; }

        /// <summary>
        /// The text table of the current language. The PDF viewer takes it as it is.
        /// </summary>
        public static Dictionary<int, string> laguageIndex = new Dictionary<int, string>();

        /// <summary>
        /// The name stored in Registery.ProgramLanguage, e.g. "farsi", "english".
        /// </summary>
        public string LanguageName { get; set; }
        public string languageUserFriendlyName { get; set; }
        /// <summary>
        /// Two-letter code: "fa", "ar", "en", "my", "ta", "ur", "pa".
        /// </summary>
        public string Abbreviation { get; set; }
        public string FlagFileName { get; set; }
        public string HelpFileName { get; set; }
        public string BackgroungFileName { get; set; }
        public string LogoFileName { get; set; }
        public string AboutFileName { get; set; }

        public static string GetLanguagesDirectory()
        {
            return Path.Combine(Application.StartupPath, "bin", "Languages");
        }

        private static Dictionary<string, Languages> ReadLanguageList()
        {
            Dictionary<string, Languages> list = new Dictionary<string, Languages>();
            // LanguageName, friendly name, abbreviation, flag, help, background, logo, about file.
            foreach (string line in File.ReadAllLines(Path.Combine(GetLanguagesDirectory(), "languages.txt")))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split('\t');
                Languages language = new Languages();
                language.LanguageName = parts[0];
                language.languageUserFriendlyName = parts[1];
                language.Abbreviation = parts[2];
                language.FlagFileName = parts[3];
                language.HelpFileName = parts[4];
                language.BackgroungFileName = parts[5];
                language.LogoFileName = parts[6];
                language.AboutFileName = parts[7];
                list.Add(language.LanguageName, language);
            }
            return list;
        }

        /// <summary>
        /// Makes the named language current and writes its table as lang.lng (a BinaryFormatter
        /// Dictionary&lt;int,string&gt;) into the program folder, where the updater reads it. An
        /// unknown name loads the first listed language.
        /// </summary>
        public static void LoadLanguage(string languageName)
        {
            Languages language;
            if (!langList.TryGetValue(languageName, out language))
            {
                var languages = new Languages[langList.Count];
                langList.Values.CopyTo(languages, 0);
                language = languages[0];
            }

            Dictionary<int, string> table = new Dictionary<int, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(GetLanguagesDirectory(), language.LanguageName + ".txt")))
            {
                int tab = line.IndexOf('\t');
                if (tab < 1 || line.StartsWith("#"))
                    continue;
                table[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1).Replace("\\n", "\n");
            }
            laguageIndex = table;
            CurrentLanguage = language;

            try
            {
                using (FileStream writer = new FileStream(Path.Combine(Application.StartupPath, "lang.lng"), FileMode.Create))
                {
                    new BinaryFormatter().Serialize(writer, table);
                }
            }
            catch
            {
                // A read-only program folder leaves the previous lang.lng; the program itself
                // works from the table in memory.
            }
        }

        /// <summary>
        /// The current language's text for the code, or "#code" when the table has none.
        /// </summary>
        public static string GetTextByCode(int code)
        {
            string text;
            return laguageIndex.TryGetValue(code, out text) ? text : "#" + code;
        }

        /// <summary>
        /// The flag shown in the Languages menu, or null when its file is missing.
        /// </summary>
        public Image GetLanguageFlag()
        {
            string path = Path.Combine(GetLanguagesDirectory(), FlagFileName);
            return File.Exists(path) ? Image.FromFile(path) : null;
        }
    }
}
