/*
 * Builds the location and OLE DB connection string of the program's database file, which is kept
 * in the Data folder under the startup folder and opened with the Jet provider. It also checks
 * that this file both exists and can be opened.
 */
using Alvobex;
using Alvobex.Properties;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;

namespace Alvobex
{
    class Connection
    {
        string providerOld="Microsoft.Jet.Oledb.4.0";
        string providerNew="Microsoft.ACE.OLEDB.12.0";
       
        public static string GetConnectionString()
        {
            string connstr = string.Format("Provider=Microsoft.Jet.Oledb.4.0;Data Source={0};Jet OLEDB:Database Password=DB_PASSWORD", GetDBAddress());
            return connstr;   
        }


        public static string GetDBAddress()
        {
            string startupPath = Application.StartupPath;
            // Adds a trailing backslash only when one is missing, so "C:\App" becomes "C:\App\"
            // and "C:\App\" stays as it is.
            startupPath += (startupPath.Substring(startupPath.Length - 1) == "\\" ? "" : "\\");
            string dbaddress = startupPath + "Data\\BookLists.lst";
            return dbaddress;
        }

        public static bool TestDataBaseFile()
        {
            // flg marks failure: a missing file or any exception while opening sets it.
            bool flg = false;
            //check at first time the file try to open.
            if (File.Exists(GetDBAddress()) == true)
            {
                try
                {
                    OleDbConnection connect = new OleDbConnection(GetConnectionString());
                    connect.Open();
                    connect.Close();
                }
                catch
                {
                    //the program should exit
                    flg = true;
                }
            }
            else { flg = true; }
            // True only when the file exists and a connection opened and closed without an
            // exception.
            return (flg == false);       
        }

        
    }
}
