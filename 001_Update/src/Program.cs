/*
 * Starts the updater by loading a code-to-text dictionary from lang.lng beside the executable,
 * reading two '#'-separated values from the raw command line, and running FrmUpdateFirst.
 * Deserialization goes through a binder that admits int, string, arrays of allowed types, and
 * types from the core library's System.Collections.Generic whose generic arguments are all
 * allowed. A missing or unreadable language file only shows a message and leaves the dictionary
 * empty, so every later GetTextByCode call throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Update
{
    static class Program
    {
        #region LANGUAGES

        /// <summary>
        /// لیست کلماتی که انتخاب شده است
        /// </summary>
        public static Dictionary<int, string> laguageIndex = new Dictionary<int, string>();

        public static string SoftwareDirectory { get; set; }
        public static string SoftwarePath { get; set; }

        public static string GetTextByCode(int code)
        {
            return laguageIndex[code];
        }

        private sealed class LanguageFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the type by its assembly-qualified name; an unresolvable name gives
                // null and is rejected the same way as a disallowed type.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type != null && IsAllowed(type)) return type;
                throw new SerializationException("Type not allowed: " + typeName);
            }

            private static bool IsAllowed(Type type)
            {
                if (type == typeof(int) || type == typeof(string)) return true;
                if (type.IsArray) return IsAllowed(type.GetElementType());
                // Besides the dictionary itself, this admits the helper types serialized with it,
                // such as its comparer and key-value pair array, as long as every generic argument
                // passes the same check.
                if (type.Assembly != typeof(object).Assembly || type.Namespace != "System.Collections.Generic") return false;
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument)) return false;
                }
                return true;
            }
        }

        #endregion LANGUAGES

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                string languageFileName = Application.StartupPath;
                if (languageFileName[languageFileName.Length - 1].ToString() != "\\") languageFileName += "\\";
                languageFileName += "lang.lng";

                using (FileStream reader = new FileStream(languageFileName, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new LanguageFileBinder();
                    Program.laguageIndex = (Dictionary<int, string>)bf.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (Environment.CommandLine.IndexOf("#") == -1)
            {
                Application.ExitThread();
                Application.Exit();
                return;
            }

            // For a command line like Update.exe #C:\Lib\#C:\Lib\Library.exe, sa[1] is C:\Lib\ and
            // sa[2] is C:\Lib\Library.exe; with only one '#', reading sa[2] throws
            // IndexOutOfRangeException.
            string[] sa = Environment.CommandLine.Split('#');
            SoftwareDirectory = sa[1];
            SoftwarePath = sa[2].Trim('"', ' ');

            Application.Run(new FrmUpdateFirst());
        }

        public static void ExitUpdate()
        {
            FrmCancel frm = new FrmCancel();
            frm.ShowDialog();
        }
    }
}
