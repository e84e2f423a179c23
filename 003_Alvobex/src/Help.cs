/*
 * Builds the full path of the help file for the current language: the startup folder, with a
 * backslash added if missing, then "bin\Help\", then the language's HelpFileName.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class Help
    {
        public static string GetHelpFileName()
        {
            string startupPath = Application.StartupPath;
            startupPath += (startupPath.Substring(startupPath.Length - 1) == "\\" ? "" : "\\");
            string dbaddress = startupPath + "bin\\Help\\" + Languages.CurrentLanguage.HelpFileName;
            return dbaddress;
        }

    }
}
