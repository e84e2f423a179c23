/*
 * Keeps one author's record and moves it between the OleDb Authors table, a shared in-memory copy
 * of that table, and image files named by site ID. Save gets its insert from GetInsertCommand and
 * runs it on a new connection. DeleteAuthorByID and GetAuthorLastUpdate_Date also open their own
 * connection on each call. GetAuthorByID reads the cached Data.AuthorsDataTable instead. It fills
 * only the general name, language and body fields, not the per-language ones that the insert
 * writes. Both image lookups build their path from GetAuthorImageDirectory, which creates the
 * folder if it is missing.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    public class Author
    {
        public int Author_ID { get; set; }
        public string Author_SiteID { get; set; }
        public string AuthorName { get; set; }
        public string AuthorLanguage { get; set; }
        public string Body { get; set; }
        public string ImageLink { get; set; }
        public DateTime RegisterInSite_Date { get; set; }
        public DateTime Update_Date { get; set; }

        /// <summary>
        /// These per-language columns, not AuthorName or Body, are the ones written by
        /// GetInsertCommand.
        /// </summary>
        public string AuthorName_Fa { get; set; }
        public string AuthorName_Ar { get; set; }
        public string AuthorName_Ur { get; set; }
        public string AuthorName_My { get; set; }
        public string AuthorName_Pa { get; set; }
        public string AuthorName_En { get; set; }
        public string AuthorName_Ta { get; set; }

        public string Body_Fa { get; set; }
        public string Body_Ar { get; set; }
        public string Body_Ur { get; set; }
        public string Body_My { get; set; }
        public string Body_Pa { get; set; }
        public string Body_En { get; set; }
        public string Body_Ta { get; set; }

        /// <summary>
        /// Always issues an INSERT and never an update, so saving an author that already exists
        /// adds another row unless the database rejects it.
        /// </summary>
        public void Save()
        {
            using (OleDbConnection connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = GetInsertCommand())
                {
                    // The command from GetInsertCommand comes with no connection, so one must be
                    // attached before it can run.
                    command.Connection = connection;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }

        }

        /// <summary>
        /// Returns a command with no connection, which the caller must attach and dispose. OleDb
        /// binds parameters by position, so the order of the Add calls must keep matching the order
        /// of the VALUES list.
        /// </summary>
        public OleDbCommand GetInsertCommand()
        {
            OleDbCommand command = new OleDbCommand();
            command.CommandText = "INSERT INTO Authors (Author_SiteID,AuthorName_Fa,AuthorName_Ar,AuthorName_Ur,AuthorName_My,AuthorName_Pa,AuthorName_En,AuthorName_Ta,Body_Fa,Body_Ar,Body_Ur,Body_My,Body_Pa,Body_En,Body_Ta,ImageLink,RegisterInSite_Date,Update_Date)\r\n                                  VALUES (@Author_SiteID,@AuthorName_Fa,@AuthorName_Ar,@AuthorName_Ur,@AuthorName_My,@AuthorName_Pa,@AuthorName_En,@AuthorName_Ta,@Body_Fa,@Body_Ar,@Body_Ur,@Body_My,@Body_Pa,@Body_En,@Body_Ta,@ImageLink,@RegisterInSite_Date,@Update_Date)";
            command.Parameters.Add("@Author_SiteID", OleDbType.BSTR).Value = Author_SiteID;
            command.Parameters.Add("@AuthorName_Fa", OleDbType.BSTR).Value = AuthorName_Fa;
            command.Parameters.Add("@AuthorName_Ar", OleDbType.BSTR).Value = AuthorName_Ar;
            command.Parameters.Add("@AuthorName_Ur", OleDbType.BSTR).Value = AuthorName_Ur;
            command.Parameters.Add("@AuthorName_My", OleDbType.BSTR).Value = AuthorName_My;
            command.Parameters.Add("@AuthorName_Pa", OleDbType.BSTR).Value = AuthorName_Pa;
            command.Parameters.Add("@AuthorName_En", OleDbType.BSTR).Value = AuthorName_En;
            command.Parameters.Add("@AuthorName_Ta", OleDbType.BSTR).Value = AuthorName_Ta;
            command.Parameters.Add("@Body_Fa", OleDbType.BSTR).Value = Body_Fa;
            command.Parameters.Add("@Body_Ar", OleDbType.BSTR).Value = Body_Ar;
            command.Parameters.Add("@Body_Ur", OleDbType.BSTR).Value = Body_Ur;
            command.Parameters.Add("@Body_My", OleDbType.BSTR).Value = Body_My;
            command.Parameters.Add("@Body_Pa", OleDbType.BSTR).Value = Body_Pa;
            command.Parameters.Add("@Body_En", OleDbType.BSTR).Value = Body_En;
            command.Parameters.Add("@Body_Ta", OleDbType.BSTR).Value = Body_Ta;
            // Only ImageLink is replaced by an empty string when null; the other text values are
            // bound as they are.
            command.Parameters.Add("@ImageLink", OleDbType.BSTR).Value = ImageLink != null ? ImageLink : "";
            command.Parameters.Add("@RegisterInSite_Date", OleDbType.BSTR).Value = RegisterInSite_Date;
            command.Parameters.Add("@Update_Date", OleDbType.BSTR).Value = Update_Date;


            return command;

        }

        /// <summary>
        /// Removes every row with this site ID and does nothing when none match. The in-memory
        /// Authors table is not changed.
        /// </summary>
        public static void DeleteAuthorByID(string author_siteID)
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = new OleDbCommand("DELETE FROM Authors WHERE Author_SiteID=@Author_SiteID"))
                {
                    command.Parameters.Add("@Author_SiteID", OleDbType.BSTR).Value = author_siteID;
                    command.Connection = conn;
                    conn.Open();
                    command.ExecuteNonQuery();
                    conn.Close();
                }
            }



        }

        /// <summary>
        /// Reads the shared in-memory Authors table, not the database. The id goes into the filter
        /// text unquoted, e.g. "12" gives "Author_SiteID=12". Returns null when no row matches,
        /// with the filter cleared as on a match.
        /// </summary>
        public static Author GetAuthorByID(string id)
        {
            Data.AuthorsDataTable.DefaultView.RowFilter = string.Format("Author_SiteID={0}", id);
            // The filtered view is copied once to count and again to read. When several rows
            // match, only the first is used.
            if (Data.AuthorsDataTable.DefaultView.ToTable().Rows.Count == 0) { Data.AuthorsDataTable.DefaultView.RowFilter = ""; return null; }
            else
            {
                var row = Data.AuthorsDataTable.DefaultView.ToTable().Rows[0];
                Author author = new Author();
                // The value goes through ToString first, so an empty cell gives "" and Convert
                // throws a FormatException.
                author.Author_ID = Convert.ToInt32(row["Author_ID"].ToString());
                author.Author_SiteID = row["Author_SiteID"].ToString();
                // Only the name goes through Data.CorrectString; the other fields are copied
                // unchanged.
                author.AuthorName = Data.CorrectString(row["AuthorName"].ToString());
                author.AuthorLanguage = row["AuthorLanguage"].ToString();
                author.Body = row["Body"].ToString();
                author.ImageLink = row["ImageLink"].ToString();
                author.RegisterInSite_Date = Convert.ToDateTime(row["RegisterInSite_Date"]);
                author.Update_Date = Convert.ToDateTime(row["Update_Date"]);

                // Clears the filter so that other readers of the shared default view see every row
                // again.
                Data.AuthorsDataTable.DefaultView.RowFilter = "";
                return author;
            }
        }

        /// <summary>
        /// Adds a backslash only when StartupPath lacks one, e.g. "C:\App" gives
        /// "C:\App\Data\AuthorImages\". The result always ends in a backslash, and callers rely on
        /// that when they append a site ID.
        /// </summary>
        public static string GetAuthorImageDirectory()
        {
            string _filename = Application.StartupPath;

            _filename = _filename + (_filename.Substring(_filename.Length - 1) == "\\" ? "" : "\\");
            string imageDirectory = _filename + @"Data\AuthorImages\";
            if (!Directory.Exists(imageDirectory))
                Directory.CreateDirectory(imageDirectory);
            return imageDirectory;
        }

        /// <summary>
        /// The image file is named by the site ID alone, with no extension. Returns null when the
        /// file is missing or cannot be loaded. The file is read into memory, so it is not held
        /// open.
        /// </summary>
        public Image GetAuthorImage()
        {
            // Uses this author's own site ID. The static overload below does the same lookup for a
            // site ID passed in.
            string filename = GetAuthorImageDirectory() + Author_SiteID;

            try
            {
                return File.Exists(filename) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(filename))) : null;
            }
            catch { return null; }

        }

        public static Image GetAuthorImage(string author_siteID)
        {

            string filename = GetAuthorImageDirectory() + author_siteID;

            try
            {
                return File.Exists(filename) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(filename))) : null;
            }
            catch { return null; }

        }

        /// <summary>
        /// Returns the newest Update_Date in the database table, not in the in-memory copy.
        /// </summary>
        public static DateTime GetAuthorLastUpdate_Date()
        {
            using (OleDbConnection conn = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = new OleDbCommand("SELECT MAX(Update_Date) FROM Authors"))
                {
                    command.Connection = conn;
                    conn.Open();
                    object result = command.ExecuteScalar();
                    conn.Close();
                    // On an empty table MAX gives DBNull, which Convert.ToDateTime rejects, so
                    // this falls back to a fixed early date. Query errors are not caught here.
                    try
                    {
                        return Convert.ToDateTime(result);
                    }
                    catch
                    {
                        // Day and month are both 1, so the parse gives the same date whether the
                        // culture reads day or month first.
                        return Convert.ToDateTime("1/1/1980");
                    }
                }
            }
        }
    }
}
