/*
 * Keeps one static DataTable for each kind of record: books, categories, authors, translators,
 * note subjects and news. Each Load method opens its own connection from
 * Connection.GetConnectionString, clears the matching table and fills it again in place. Several
 * Load methods then read the largest SiteID of their database table into a static property, but
 * only when the filled table has rows. The author and news queries are shaped by
 * Registery.ProgramLanguage, and the book queries by Book.GetBookLanguageFilter.
 * LoadBookThreadStart runs LoadBooks on a background thread, and the other getters return new
 * tables that are not cached.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using System;

namespace Alvobex
{
    static class Data
    {
        #region Properties
        /// <summary>
        /// These properties return the same DataTable instances that the Load methods clear and
        /// refill. A reference a caller keeps therefore shows the rows of the latest load.
        /// </summary>
        public static DataTable BookDataTable { get { return Data._bookDataTable; } }
        public static DataTable CategoriesDataTable { get { return Data._categoriesDataTable; } }
        public static DataTable AuthorsDataTable { get { return Data._authorsDataTable; } }
        public static DataTable TranslatorsDataTable { get { return Data._translatorsDataTable; } }
        public static DataTable NoteSubjectDataTable { get { return Data._noteSubjectDataTable; } }
        public static DataTable NewsDataTable { get { return Data._newsDataTable; } }
        
        /// <summary>
        /// The Max...SiteID values are set only by the Load methods, and only when the loaded table
        /// is not empty. Otherwise they keep their earlier value, which is 0 before the first set.
        /// </summary>
        public static int MaxBookSiteID { get; set; }
        public static int MaxAuthorSiteID { get; set; }
        public static int MaxCategorieSiteID { get; set; }
        public static int MaxNewsSiteID { get; set; }
        #endregion
        #region Methods

        private static DataTable _bookDataTable = new DataTable();
        private static DataTable _categoriesDataTable = new DataTable();
        private static DataTable _authorsDataTable = new DataTable();
        private static DataTable _translatorsDataTable = new DataTable();
        private static DataTable _noteSubjectDataTable = new DataTable();
        private static DataTable _newsDataTable = new DataTable();
        #region Load Data

        public static void LoadBooks()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                // The filter text is added straight after the IsActive condition, so whatever
                // Book.GetBookLanguageFilter returns must continue the WHERE clause as valid SQL.
                using (OleDbCommand com = new OleDbCommand("SELECT * FROM Books WHERE IsActive=true" + Book.GetBookLanguageFilter()))
                {
                    com.Connection = connect;
                    // DbDataAdapter.Fill opens a closed connection itself and closes it again
                    // afterwards, so no Open call is needed here.
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    // Clearing first keeps rows from an earlier load from staying in the shared
                    // table when Fill adds the new rows.
                    Data._bookDataTable.Clear();
                    dap.Fill(Data._bookDataTable);
                }
                // The maximum is looked up only when active, filtered books were found, but the
                // MAX runs over every row of Books, including inactive and filtered-out ones.
                if (Data._bookDataTable.Rows.Count > 0)
                {
                    //Get Max BookSiteID
                    DataTable tmpData = new DataTable();

                    using (OleDbCommand cmd = new OleDbCommand("SELECT Max(Book_SiteID) FROM Books"))
                    {
                        cmd.Connection = connect;
                        OleDbDataAdapter tmpDap = new OleDbDataAdapter(cmd);
                        tmpData.Clear();
                        tmpDap.Fill(tmpData);
                        // The direct cast needs the aggregate to come back as a boxed Int32.
                        MaxBookSiteID = (int)tmpData.Rows[0][0];
                    }

                
                }
            }
        }

        public static void LoadCategories()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand com = new OleDbCommand("SELECT * FROM Categories "))
                {
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    Data._categoriesDataTable.Clear();
                    dap.Fill(Data._categoriesDataTable);
                }
                if (Data._categoriesDataTable.Rows.Count > 0)
                {
                    //Get Max category SiteID
                    DataTable tmpData = new DataTable();

                    using (OleDbCommand cmd = new OleDbCommand("SELECT Max(SiteID) FROM Categories"))
                    {
                        cmd.Connection = connect;
                        OleDbDataAdapter tmpDap = new OleDbDataAdapter(cmd);
                        tmpData.Clear();
                        tmpDap.Fill(tmpData);
                        MaxCategorieSiteID = (int)tmpData.Rows[0][0];
                    }
                }
            }
        }

        public static void LoadAuthors()
        {
            string authorNameQuery = GetAuthorNameQuery();
            string authorBodyQuery = GetAuthorBodyQuery();

            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                // With the language "farsi" this becomes "SELECT *,AuthorName_Fa as
                // AuthorName,Body_Fa as Body FROM Authors".
                using (OleDbCommand com = new OleDbCommand("SELECT *" + authorNameQuery + authorBodyQuery + " FROM Authors"))
                {
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    Data._authorsDataTable.Clear();
                    dap.Fill(Data._authorsDataTable);
                }
                if (Data._authorsDataTable.Rows.Count > 0)
                {
                    //Get Max Author_SiteID
                    DataTable tmpData = new DataTable();

                    using (OleDbCommand cmd = new OleDbCommand("SELECT Max(Author_SiteID) FROM Authors"))
                    {
                        cmd.Connection = connect;
                        OleDbDataAdapter tmpDap = new OleDbDataAdapter(cmd);
                        tmpData.Clear();
                        tmpDap.Fill(tmpData);
                        // A null cell gives 0. Otherwise Convert.ToInt32 turns whatever numeric
                        // type the provider returns into an int.
                        if (tmpData.Rows[0][0] == null)
                            MaxAuthorSiteID = 0;
                        else
                            MaxAuthorSiteID = Convert.ToInt32((tmpData.Rows[0][0]));
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the author-name column for the program language, compared in lower case. A
        /// language not in the list falls back to ",AuthorName_Fa" without an alias, so in that
        /// case the result has no AuthorName column. Registery.ProgramLanguage must not be null,
        /// because ToLower is called on it.
        /// </summary>
        private static string GetAuthorNameQuery()
        {
            string str = ",AuthorName_Fa";
            switch (Registery.ProgramLanguage.ToLower())
            {
                case "farsi": str = ",AuthorName_Fa as AuthorName"; break;
                case "arabic": str = ",AuthorName_Ar as AuthorName"; break;
                case "urdu": str = ",AuthorName_Ur as AuthorName"; break;
                case "malay": str = ",AuthorName_My as AuthorName"; break;
                case "pashto": str = ",AuthorName_Pa as AuthorName"; break;
                case "english": str = ",AuthorName_En as AuthorName"; break;
                case "tajiki": str = ",AuthorName_Ta as AuthorName"; break;
                default: break;
            }
            return str;
        }
        /// <summary>
        /// Works like GetAuthorNameQuery, but for the Body columns. An unknown language gives
        /// ",Body_Fa" with no "Body" alias.
        /// </summary>
        private static string GetAuthorBodyQuery()
        {
            string str = ",Body_Fa";
            switch (Registery.ProgramLanguage.ToLower())
            {
                case "farsi": str = ",Body_Fa as Body"; break;
                case "arabic": str = ",Body_Ar as Body"; break;
                case "urdu": str = ",Body_Ur as Body"; break;
                case "malay": str = ",Body_My as Body"; break;
                case "pashto": str = ",Body_Pa as Body"; break;
                case "english": str = ",Body_En as Body"; break;
                case "tajiki": str = ",Body_Ta as Body"; break;
                default: break;
            }
            return str;
        }

        public static void LoadTranslators()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand com = new OleDbCommand("SELECT * FROM Translators"))
                {
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    Data._translatorsDataTable.Clear();
                    dap.Fill(Data._translatorsDataTable);
                }
            }
        }

        public static void LoadNoteSubjects()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                // The LEFT JOIN keeps subjects that have no notes. COUNT of Notes.Note_SubjectID
                // counts only non-null values, so such subjects get CountOfNotes 0. Rows are
                // sorted by Name.
                using (OleDbCommand com = new OleDbCommand(@"SELECT Subject_ID,Name,COUNT(Notes.Note_SubjectID) AS CountOfNotes FROM
                                                                 NoteSubjects LEFT JOIN Notes ON Notes.Note_SubjectID=NoteSubjects.Subject_ID 
                                                                 GROUP BY Subject_ID,Name ORDER BY Name "))

                {
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    Data._noteSubjectDataTable.Clear();
                    dap.Fill(Data._noteSubjectDataTable);
                }
            }
        }



        public static void LoadNews()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                // "farsi" selects news with Lang 'fa'. Every other language, "english" included,
                // selects 'ar'. Newest SiteIDs come first.
                using (OleDbCommand com = new OleDbCommand(string.Format("SELECT * FROM News WHERE Lang='{0}' ORDER BY News_SiteID DESC",Registery.ProgramLanguage.ToLower() == "farsi"? "fa" : "ar")))
                {
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    Data._newsDataTable.Clear();
                    dap.Fill(Data._newsDataTable);
                }

                // As with books, the maximum is taken over the whole News table, not only the rows
                // of the current language.
                if (_newsDataTable.Rows.Count > 0)
                {
                    //Get Max News_SiteID
                    DataTable tmpData = new DataTable();
                    using (OleDbCommand cmd = new OleDbCommand("SELECT Max(News_SiteID) FROM News"))
                    {
                        cmd.Connection = connect;
                        OleDbDataAdapter tmpDap = new OleDbDataAdapter(cmd);
                        tmpData.Clear();
                        tmpDap.Fill(tmpData);
                        if (tmpData.Rows.Count > 0)
                        {
                            // The cast needs an Int32 result. The row-count check only guards
                            // against an empty result table.
                            MaxNewsSiteID = (int)tmpData.Rows[0][0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the saved query as if it were a table and returns a new DataTable on each call.
        /// Nothing is stored in the static fields.
        /// </summary>
        public static DataTable GetBookUpdateHistory()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand com = new OleDbCommand("SELECT * FROM Query_BookUpdateHistory"))
                {
                    DataTable tmpData = new DataTable();
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    tmpData.Clear();
                    dap.Fill(tmpData);
                    return tmpData;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns a new string in which every occurrence of the first literal is replaced by the
        /// second. The argument must not be null.
        /// </summary>
        public static string CorrectString(string text)
        {
            text = text.Replace("ی", "ی");
            return text;
        }





        /// <summary>
        /// Returns at once while LoadBooks runs on another thread. IsBackground lets the process
        /// exit without waiting for the load. Exceptions thrown inside LoadBooks are not caught by
        /// this method.
        /// </summary>
        public static void LoadBookThreadStart()
        {
            System.Threading.Thread th = new System.Threading.Thread(Data.LoadBooks);
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Returns only the Book_SiteID column of active books whose text is available, using the
        /// same language filter as LoadBooks.
        /// </summary>
        public static DataTable GetAllAvaialableTextBooks()
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand com = new OleDbCommand("SELECT Book_SiteID FROM Books WHERE IsActive=true AND AvailableBookText=true  " + Book.GetBookLanguageFilter()))
                {
                    DataTable tmpData = new DataTable();
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    tmpData.Clear();
                    dap.Fill(tmpData);
                    return tmpData;
                }
            }
        }

        /// <summary>
        /// languages is added as raw SQL after the fixed conditions, so it must be a fragment that
        /// continues the WHERE clause. An empty string returns every active book that has text.
        /// </summary>
        public static DataTable GetAllBookWithSpicificLanguages(string languages)
        {
            using (OleDbConnection connect = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand com = new OleDbCommand("SELECT Book_SiteID FROM Books WHERE IsActive=true AND AvailableBookText=true  " + languages))
                {
                    DataTable tmpData = new DataTable();
                    com.Connection = connect;
                    OleDbDataAdapter dap = new OleDbDataAdapter(com);
                    tmpData.Clear();
                    dap.Fill(tmpData);
                    return tmpData;
                }
            }
        }


        #endregion

    }
}
