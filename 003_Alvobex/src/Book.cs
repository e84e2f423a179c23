/*
 * Represents one book record and moves it between three places: a shared in-memory table, an OLE
 * DB database, and files under the application's startup folder. Lookups filter Data.BookDataTable
 * through its DefaultView.RowFilter, turn the matching rows into Book objects with GetBookFromRow,
 * and reset the filter to empty so later readers see every row. Writes build parameterized INSERT
 * or UPDATE commands, each run on its own short-lived connection and keyed by Book_SiteID.
 * Downloaded copies live in Data\Books (the PDF under the bare site id, the text with a .Cntx
 * suffix) and cover images in Data\BookImages. The Chapters XML is turned into a WinForms TreeNode
 * hierarchy for display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace Alvobex
{
    /// <summary>
    /// Most properties mirror columns of the Books table under the same name, except Language,
    /// which is stored in the BookLanguage column.
    /// </summary>
    public class Book
    {
        public int Book_ID { set; get; }
        public string Book_SiteID { set; get; }
        public string BookName { set; get; }
        public string Author_ID { set; get; }
        public string Translator_ID { set; get; }
        public DateTime RegisterInSite_Date { set; get; }
        public DateTime Update_Date { set; get; }
        public string PageCount { set; get; }
        public string Language { set; get; }
        public string DownloadLink_PDF { set; get; }
        public string DownloadLink_Image { set; get; }
        public Image BookImage { set; get; }
        public string BookFileName { set; get; }
        /// <summary>
        /// Holds the Categories column, or the Subject_ID value when that column is blank in the
        /// row.
        /// </summary>
        public string Categories { set; get; }
        public string Subject_ID { set; get; }
        public string AtomicSubject_ID { set; get; }
        /// <summary>
        /// Only read from the row when a PDF or text copy is marked available; otherwise it keeps
        /// the default DateTime value.
        /// </summary>
        public DateTime Download_Date { set; get; }
        public bool AvailableBookText { set; get; }
        public bool AvailablePdf { set; get; }
        public bool Favorite { set; get; }
        public string Abstract { set; get; }
        public string Consideration { set; get; }
        /// <summary>
        /// Either the sentinel "NOTSET" or an XML document that ChapterAvailable and
        /// GetChaptersNodes parse.
        /// </summary>
        public string Chapters { set; get; }
        public bool IsNew { set; get; }

        /// <summary>
        /// This and the next three properties are derived by GetBookFromRow through lookups, not
        /// read from their own columns.
        /// </summary>
        public Author AuthorInfo { set; get; }
        public Category BookCategorieInfo { set; get; }
        public Translator TranslatorInfo { set; get; }
        /// <summary>
        /// Display text built from the pipe-separated Subject_ID list, with the category names
        /// joined by " / ".
        /// </summary>
        public string BookCategories { set; get; }
        /// <summary>
        /// Set to -1 by GetBookFromRow when the row holds DBNull.
        /// </summary>
        public int BookmarkPageNumber { set; get; }
        public bool IsActive { set; get; }
        public bool TextAvailableOnSite { set; get; }


        public Book()
        {
            // "NOTSET" is the sentinel that ChapterAvailable tests for. A Consideration of
            // "NOTSET" still counts as present in ConsiderationAvailable, because only empty or
            // whitespace text counts as absent there.
            Abstract = Consideration = Chapters = "NOTSET";
            Favorite = false;
        }

        /// <summary>
        /// Inserts this book as a new row. The connection is opened only after it is attached to
        /// the command, and both are disposed by the using blocks even if the insert throws.
        /// </summary>
        public void Save()
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = this.GetInsertCommand())
                {
                    command.Connection = connection;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// OLE DB binds parameters by position, not by name, so the Add calls below must stay in
        /// the same order as the VALUES list. Book_ID, Download_Date and BookmarkPageNumber are not
        /// in the column list, so the insert leaves them to the database.
        /// </summary>
        public System.Data.OleDb.OleDbCommand GetInsertCommand()
        {

            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand();

            command.CommandText = @"INSERT INTO Books (Book_SiteID,BookName,Author_ID,Translator_ID,RegisterInSite_Date,Update_Date,PageCount,BookLanguage,DownloadLink_PDF,DownloadLink_Image,Categories,Subject_ID,AvailableBookText,AvailablePdf,Favorite,Abstract,Consideration,Chapters,IsNew,IsActive,TextAvailableOnSite,AtomicSubject_ID)
                                  VALUES (@Book_SiteID,@BookName,@Author_ID,@Translator_ID,@RegisterInSite_Date,@Update_Date,@PageCount,@BookLanguage,@DownloadLink_PDF,@DownloadLink_Image,@Categories,@Subject_ID,@AvailableBookText,@AvailablePdf,@Favorite,@Abstract,@Consideration,@Chapters,@IsNew,@IsActive,@TextAvailableOnSite,@AtomicSubject_ID)";
            command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = this.Book_SiteID;
            command.Parameters.Add("@BookName", System.Data.OleDb.OleDbType.BSTR).Value = this.BookName;
            command.Parameters.Add("@Author_ID", System.Data.OleDb.OleDbType.BSTR).Value = this.Author_ID;
            command.Parameters.Add("@Translator_ID", System.Data.OleDb.OleDbType.BSTR).Value = this.Translator_ID;
            command.Parameters.Add("@RegisterInSite_Date", System.Data.OleDb.OleDbType.BSTR).Value = this.RegisterInSite_Date;
            command.Parameters.Add("@Update_Date", System.Data.OleDb.OleDbType.BSTR).Value = this.Update_Date;
            command.Parameters.Add("@PageCount", System.Data.OleDb.OleDbType.BSTR).Value = this.PageCount;
            command.Parameters.Add("@BookLanguage", System.Data.OleDb.OleDbType.BSTR).Value = this.Language;
            command.Parameters.Add("@DownloadLink_PDF", System.Data.OleDb.OleDbType.BSTR).Value = this.DownloadLink_PDF;
            // A null image link is stored as an empty string. The other string fields are passed
            // through as they are.
            command.Parameters.Add("@DownloadLink_Image", System.Data.OleDb.OleDbType.BSTR).Value = this.DownloadLink_Image == null ? "" : DownloadLink_Image;
            command.Parameters.Add("@Categories", System.Data.OleDb.OleDbType.BSTR).Value = this.Categories;
            command.Parameters.Add("@Subject_ID", System.Data.OleDb.OleDbType.BSTR).Value = this.Subject_ID;
            command.Parameters.Add("@AvailableBookText", System.Data.OleDb.OleDbType.Boolean).Value = this.AvailableBookText;
            command.Parameters.Add("@AvailablePdf", System.Data.OleDb.OleDbType.Boolean).Value = this.AvailablePdf;
            command.Parameters.Add("@Favorite", System.Data.OleDb.OleDbType.Boolean).Value = this.Favorite;
            command.Parameters.Add("@Abstract", System.Data.OleDb.OleDbType.BSTR).Value = this.Abstract;
            command.Parameters.Add("@Consideration", System.Data.OleDb.OleDbType.BSTR).Value = this.Consideration;
            command.Parameters.Add("@Chapters", System.Data.OleDb.OleDbType.BSTR).Value = this.Chapters;
            command.Parameters.Add("@IsNew", System.Data.OleDb.OleDbType.Boolean).Value = this.IsNew;
            command.Parameters.Add("@IsActive", System.Data.OleDb.OleDbType.Boolean).Value = this.IsActive;
            command.Parameters.Add("@TextAvailableOnSite", System.Data.OleDb.OleDbType.Boolean).Value = this.TextAvailableOnSite;
            command.Parameters.Add("@AtomicSubject_ID", System.Data.OleDb.OleDbType.BSTR).Value = this.AtomicSubject_ID;
            return command;
        }

        /// <summary>
        /// Filters the shared DefaultView by author and copies the result with ToTable before
        /// building books. The author id is placed unquoted into the filter expression, so it must
        /// read as a valid literal there, such as "12".
        /// </summary>
        public static List<Book> GetBooksByAuthor(string authorID)
        {
            List<Book> books = new List<Book>();

            Data.BookDataTable.DefaultView.RowFilter = string.Format("Author_ID = {0}", authorID);
            foreach (DataRow row in Data.BookDataTable.DefaultView.ToTable().Rows)
            {
                Book book = GetBookFromRow(row);
                books.Add(book);
            }
            // Clearing the filter restores the full view for every other user of
            // Data.BookDataTable.
            Data.BookDataTable.DefaultView.RowFilter = "";
            return books;
        }

        /// <summary>
        /// Returns the first book whose Book_SiteID matches, or null. Null comes back when nothing
        /// matches (Rows[0] throws) or when the filter expression or row conversion fails.
        /// </summary>
        public static Book GetBook(string id)
        {
            try
            {


                Data.BookDataTable.DefaultView.RowFilter = string.Format("Book_SiteID = {0}", id);
                Book book = GetBookFromRow(Data.BookDataTable.DefaultView.ToTable().Rows[0]);
                Data.BookDataTable.DefaultView.RowFilter = "";
                return book;
            }
            catch
            {
                // The shared view must show every book again, as on success.
                Data.BookDataTable.DefaultView.RowFilter = "";
                return null;
            }
        }

        /// <summary>
        /// Builds a Book from one table row, filling in the linked author, translator, category and
        /// cover image. Each call reads the image file from disk and performs lookups through
        /// Author, Category and Translator, so converting many rows costs that much per row.
        /// </summary>
        private static Book GetBookFromRow(DataRow row)
        {
            Book book = new Book();
            book.Book_ID = Convert.ToInt32(row["Book_ID"]);
            book.Book_SiteID = row["Book_SiteID"].ToString();
            book.BookName = Data.CorrectString(row["BookName"].ToString());
            book.Author_ID = row["Author_ID"].ToString();
            // The cover image is loaded here and is null if the file is absent or unreadable.
            book.BookImage = GetBookImage(book.Book_SiteID.ToString());
            book.AvailableBookText = Convert.ToBoolean(row["AvailableBookText"]);
            book.AvailablePdf = Convert.ToBoolean(row["AvailablePdf"]);
            book.Translator_ID = row["Translator_ID"].ToString();
            book.RegisterInSite_Date = Convert.ToDateTime(row["RegisterInSite_Date"]);
            book.Update_Date = Convert.ToDateTime(row["Update_Date"]);
            book.PageCount = row["PageCount"].ToString();
            book.Language = row["BookLanguage"].ToString();
            book.DownloadLink_PDF = row["DownloadLink_PDF"].ToString();
            book.DownloadLink_Image = row["DownloadLink_Image"].ToString();
            book.Subject_ID = row["Subject_ID"].ToString();
            book.AtomicSubject_ID = row["AtomicSubject_ID"].ToString();
            book.Categories = row["Categories"].ToString();
            book.TextAvailableOnSite = Convert.ToBoolean(row["TextAvailableOnSite"]);
            // For example, a blank Categories with Subject_ID "5|9" leaves Categories as "5|9".
            if (book.Categories.Trim() == "") book.Categories = book.Subject_ID; //For Compatibility with Old
            #region Compatibility with Old Download date.
            // A stored date that cannot be converted falls back to the current time rather than
            // failing the whole row.
            try
            {
                if (book.AvailablePdf || book.AvailableBookText)
                    book.Download_Date = Convert.ToDateTime(row["Download_Date"].ToString());
            }
            catch { book.Download_Date = DateTime.Now; }
            #endregion
            book.Favorite = Convert.ToBoolean(row["Favorite"]);
            book.Abstract = Data.CorrectString(row["Abstract"].ToString());
            book.Consideration = Data.CorrectString(row["Consideration"].ToString());
            book.Chapters = Data.CorrectString(row["Chapters"].ToString());
            book.IsNew = Convert.ToBoolean(row["IsNew"]);
            book.IsActive = Convert.ToBoolean(row["IsActive"]);
            // A missing bookmark becomes -1, so callers can tell it apart from a real page number.
            if (row["BookmarkPageNumber"] != DBNull.Value)
                book.BookmarkPageNumber = Convert.ToInt32(row["BookmarkPageNumber"]);
            else book.BookmarkPageNumber = -1;
            book.AuthorInfo = Author.GetAuthorByID(book.Author_ID.ToString());
            book.BookCategorieInfo = Category.GetCategorieByID(book.AtomicSubject_ID);
            // A Translator_ID of "0" means no translator, and no lookup is made for it.
            if (book.Translator_ID != "0")
                book.TranslatorInfo = Translator.GetTranslatorByID(book.Translator_ID.ToString());
            else book.TranslatorInfo = null;
            book.BookCategories = GetCategoriesFromIds(book.Subject_ID);
            return book;
        }

        /// <summary>
        /// Chooses between two localized texts: text code 161 when either a text or a PDF copy is
        /// available, and code 162 otherwise.
        /// </summary>
        public string GetAvailabiliry()
        {
            return (this.AvailableBookText || this.AvailablePdf) ? Languages.GetTextByCode(161) : Languages.GetTextByCode(162);
        }


        /// <summary>
        /// Turns "3" into the name of category 3, or into "" if that id is unknown. Turns "3|7"
        /// into "name3 / name7". If any id in a list is unknown, the null lookup throws and the
        /// catch keeps only the names gathered so far, so for "3|7|9" with 7 unknown the result is
        /// just "name3".
        /// </summary>
        private static string GetCategoriesFromIds(string ids)
        {
            string[] cats = ids.Split('|');
            string strList = "";
            if (ids.IndexOf("|") == -1)
            {
                strList += Category.GetCategorieByID(ids.Trim()) != null ? Category.GetCategorieByID(ids.Trim()).GetCategoryName_ByLanguage() : "";
            }
            else
            {
                try
                {
                    strList += Category.GetCategorieByID(cats[0].Trim()).GetCategoryName_ByLanguage();
                    for (int i = 1; i < cats.Length; i++)
                    {
                        strList += " / " + Category.GetCategorieByID(cats[i].Trim()).GetCategoryName_ByLanguage();
                    }
                }
                catch { }
            }
            return strList;
        }

        /// <summary>
        /// Maps the stored two-letter language code to localized text, and returns "" for any code
        /// not listed. The static overload below uses the same mapping for an arbitrary code.
        /// </summary>
        public string GetBookLanguage()
        {
            switch (this.Language)
            {
                case "fa": return Languages.GetTextByCode(1100);
                case "ar": return Languages.GetTextByCode(1101);
                case "ur": return Languages.GetTextByCode(1102);
                case "tr": return Languages.GetTextByCode(1103);
                case "ta": return Languages.GetTextByCode(1104);
                case "my": return Languages.GetTextByCode(1105);
                case "fr": return Languages.GetTextByCode(1106);
                case "en": return Languages.GetTextByCode(1107);

                default: return "";
            }
        }

        public static string GetBookLanguage(string lang)
        {
            switch (lang)
            {
                case "fa": return Languages.GetTextByCode(1100);
                case "ar": return Languages.GetTextByCode(1101);
                case "ur": return Languages.GetTextByCode(1102);
                case "tr": return Languages.GetTextByCode(1103);
                case "ta": return Languages.GetTextByCode(1104);
                case "my": return Languages.GetTextByCode(1105);
                case "fr": return Languages.GetTextByCode(1106);
                case "en": return Languages.GetTextByCode(1107);

                default: return "";
            }
        }

        /// <summary>
        /// Checks for the PDF copy only, which is the file named by the bare site id, the same path
        /// that GetBookAddress_PDF_Local returns.
        /// </summary>
        public bool IsAvailableFile()
        {
            string dir = GetBookDirectory();
            string fileName = dir + this.Book_SiteID;
            return System.IO.File.Exists(fileName);

        }

        /// <summary>
        /// Adds a trailing backslash to the startup path when it lacks one, so "C:\App" becomes
        /// "C:\App\Data\Books\". The folder is created on each call if it does not exist, so even a
        /// read-only check has this side effect.
        /// </summary>
        public static string GetBookDirectory()
        {
            string dir = Application.StartupPath;
            dir = (dir.Substring(dir.Length - 1) == @"\") ? dir : dir + @"\";
            string fullDir = dir + @"Data\Books\";
            if (!System.IO.Directory.Exists(fullDir)) System.IO.Directory.CreateDirectory(fullDir);
            return fullDir;
        }

        /// <summary>
        /// Follows the same steps as GetBookDirectory, but for the cover image folder.
        /// </summary>
        public static string GetBookImageDirectory()
        {
            string dir = Application.StartupPath;
            dir = (dir.Substring(dir.Length - 1) == @"\") ? dir : dir + @"\";
            string fullDir = dir + @"Data\BookImages\";
            if (!System.IO.Directory.Exists(fullDir)) System.IO.Directory.CreateDirectory(fullDir);
            return fullDir;
        }

        /// <summary>
        /// The XML declaration, when present, is the first top-level node, so index 1 is expected
        /// to be the root element. Text that is neither "NOTSET" nor well-formed XML makes LoadXml
        /// throw.
        /// </summary>
        public bool ChapterAvailable()
        {
            if (this.Chapters.Trim() == "NOTSET") return false;
            else
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(this.Chapters);
                // True only when that root element has at least one child node.
                return doc.ChildNodes[1].HasChildNodes;
            }
        }

        public bool ConsiderationAvailable()
        {

            return this.Consideration.Trim() != "";
        }

        /// <summary>
        /// Precondition: Chapters must hold XML with a top-level element named "indexs" (compared
        /// case-insensitively). Otherwise chapterNodes stays null and the second loop cannot run.
        /// Each child of that element becomes one root TreeNode.
        /// </summary>
        public TreeNode[] GetChaptersNodes()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(this.Chapters);
            List<TreeNode> rootNodes = new List<TreeNode>();

            System.Xml.XmlNodeList chapterNodes = null;
            foreach (System.Xml.XmlNode node in doc.ChildNodes)
            {

                if (node.Name.ToLower() == "indexs")
                {
                    chapterNodes = node.ChildNodes;

                }
            }

            // Each root is filled in through the ref argument at stage 0, not through the return
            // value.
            foreach (System.Xml.XmlNode node in chapterNodes)
            {
                TreeNode rootNode = new TreeNode();
                GetChaptersNode(node, ref rootNode, 0);
                rootNodes.Add(rootNode);
            }

            return rootNodes.ToArray();
        }

        /// <summary>
        /// Builds a node from the element's first "title" child, with HTML entities stripped, and
        /// then recurses into the children of the first "chapters" element and the first "subjects"
        /// element with stage + 1. At stage 0 the new node is written back through parentNode.
        /// Deeper calls pass currentNode by ref, but since their stage is above 0 they never
        /// reassign it.
        /// </summary>
        private TreeNode GetChaptersNode(System.Xml.XmlNode node, ref TreeNode parentNode, int stage)
        {
            TreeNode currentNode = new TreeNode(Tools.EliminateHtmlEntities(node.SelectNodes("title")[0].ChildNodes[0].InnerText));
            if (stage == 0) parentNode = currentNode;
            // Image index 3 marks top-level nodes and 4 marks nested ones. The "subjects" branch
            // below resets any node with subjects to 3. For example, a chapter nested under a
            // top-level entry gets 4, unless it has subjects, in which case it gets 3.
            if (stage == 0) currentNode.StateImageIndex = currentNode.SelectedImageIndex = currentNode.ImageIndex = 3;
            else currentNode.StateImageIndex = currentNode.SelectedImageIndex = currentNode.ImageIndex = 4;
            if (node.SelectNodes("chapters").Count > 0)
            {
                foreach (System.Xml.XmlNode chapters in node.SelectNodes("chapters")[0].ChildNodes)
                    currentNode.Nodes.Add(GetChaptersNode(chapters, ref currentNode, stage + 1));
            }
            if (node.SelectNodes("subjects").Count > 0)
            {
                currentNode.StateImageIndex = currentNode.SelectedImageIndex = currentNode.ImageIndex = 3;
                foreach (System.Xml.XmlNode subjects in node.SelectNodes("subjects")[0].ChildNodes)
                    currentNode.Nodes.Add(GetChaptersNode(subjects, ref currentNode, stage + 1));
            }
            return currentNode; ;
        }

        /// <summary>
        /// Any exception, including one from creating the image folder, gives null, which is the
        /// same result as a missing file.
        /// </summary>
        public static Image GetBookImage(string book_siteID)
        {
            try
            {
                // The image file is named by the bare site id, with no extension. It is read into
                // memory, so the file stays free to be replaced. Any load failure returns null.
                string imageFile = GetBookImageDirectory() + book_siteID;
                if (System.IO.File.Exists(imageFile))
                    return Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(imageFile)));
            }
            catch { return null; }
            return null;
        }

        /// <summary>
        /// When downloadDate is null, only the flag changes and the stored Download_Date is left as
        /// it was. That is how DeleteBook calls it.
        /// </summary>
        public static void UpdateBookTextAvailability(bool availability, string book_siteID, DateTime? downloadDate = null)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand())
                {
                    command.Connection = connection;
                    if (downloadDate != null)
                    {
                        command.CommandText = "UPDATE Books SET AvailableBookText=@AvailableBookText,Download_Date=@Download_Date WHERE Book_SiteID=@Book_SiteID";
                        command.Parameters.AddWithValue("@AvailableBookText", availability);
                        command.Parameters.AddWithValue("@Download_Date", downloadDate.Value);
                    }
                    else
                    {
                        command.CommandText = "UPDATE Books SET AvailableBookText=@AvailableBookText WHERE Book_SiteID=@Book_SiteID";
                        command.Parameters.AddWithValue("@AvailableBookText", availability);
                    }
                    // Added last because OLE DB binds by position and Book_SiteID is the last
                    // placeholder in both statements.
                    command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = book_siteID;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();

                }
            }
        }

        /// <summary>
        /// Mirrors UpdateBookTextAvailability for the AvailablePdf column, with the same positional
        /// parameter order.
        /// </summary>
        public static void UpdateBookPdfAvailability(bool availability, string book_siteID, DateTime? downloadDate = null)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand())
                {
                    command.Connection = connection;
                    if (downloadDate != null)
                    {
                        command.CommandText = "UPDATE Books SET AvailablePdf=@AvailablePdf,Download_Date=@Download_Date WHERE Book_SiteID=@Book_SiteID";
                        command.Parameters.AddWithValue("@AvailablePdf", availability);
                        command.Parameters.AddWithValue("@Download_Date", downloadDate.Value);
                    }
                    else
                    {
                        command.CommandText = "UPDATE Books SET AvailablePdf=@AvailablePdf WHERE Book_SiteID=@Book_SiteID";
                        command.Parameters.AddWithValue("@AvailablePdf", availability);
                    }
                    command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = book_siteID;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Writes the flag to the database only. The Favorite property of this object is not
        /// changed here.
        /// </summary>
        public void UpdateFavorite(bool favorite)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand())
                {
                    command.Connection = connection;

                    command.CommandText = "UPDATE Books SET Favorite=@Favorite WHERE Book_SiteID=@Book_SiteID";
                    command.Parameters.Add("@Favorite", System.Data.OleDb.OleDbType.Boolean).Value = favorite;
                    command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = this.Book_SiteID.ToString();

                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();

                }
            }
        }

        public static void UpdateBookChapters(string bookID, string chapters)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = GetChapterUpdateCommand(bookID, chapters))
                {
                    command.Connection = connection;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Clears the IsNew flag for one book by site id.
        /// </summary>
        public static void SetNewbookToOldBook(string bookID)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand("UPDATE Books SET IsNew=0 WHERE Book_SiteID=@Book_SiteID"))
                {
                    command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = bookID;
                    command.Connection = connection;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Parameter order matches the statement: Chapters first, then the key in the WHERE clause.
        /// </summary>
        private static System.Data.OleDb.OleDbCommand GetChapterUpdateCommand(string bookSite_ID, string chapters)
        {
            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand();
            command.CommandText = @"UPDATE Books SET Chapters = @Chapters WHERE Book_SiteID = @Book_SiteID";
            command.Parameters.Add("@Chapters", System.Data.OleDb.OleDbType.BSTR).Value = chapters;
            command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = bookSite_ID;
            return command;
        }

        public static void UpdateBookUpdateDate(Book updatebook)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = GetBookUpdateCommandForUpdateDate(updatebook))
                {
                    command.Connection = connection;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Every Add below follows the order of the SET list, with Book_SiteID last, because OLE DB
        /// binds by position. Null strings among the first fields become "". Chapters and Abstract
        /// are passed through as they are.
        /// </summary>
        private static System.Data.OleDb.OleDbCommand GetBookUpdateCommandForUpdateDate(Book updatebook)
        {

            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand();

            string s = "UPDATE Books SET Subject_ID=@Subject_ID,Update_Date=@Update_Date,Consideration=@Consideration,BookName=@BookName,Author_ID=@Author_ID,Translator_ID=@Translator_ID,DownloadLink_PDF=@DownloadLink_PDF,Chapters=@Chapters,Abstract=@Abstract,TextAvailableOnSite=@TextAvailableOnSite  WHERE Book_SiteID=@Book_SiteID";
            command.Parameters.Add("@Subject_ID", System.Data.OleDb.OleDbType.BSTR).Value = (object)updatebook.Subject_ID ?? "";
            command.Parameters.Add("@Update_Date", System.Data.OleDb.OleDbType.Date).Value = updatebook.Update_Date;
            command.Parameters.Add("@Consideration", System.Data.OleDb.OleDbType.BSTR).Value = (object)updatebook.Consideration ?? "";
            command.Parameters.Add("@BookName", System.Data.OleDb.OleDbType.BSTR).Value = (object)updatebook.BookName ?? "";
            command.Parameters.Add("@Author_ID", System.Data.OleDb.OleDbType.BSTR).Value = (object)updatebook.Author_ID ?? "";
            command.Parameters.Add("@Translator_ID", System.Data.OleDb.OleDbType.BSTR).Value = (object)updatebook.Translator_ID ?? "";
            command.Parameters.Add("@DownloadLink_PDF", System.Data.OleDb.OleDbType.BSTR).Value = (object)updatebook.DownloadLink_PDF ?? "";
            command.Parameters.Add("@Chapters", System.Data.OleDb.OleDbType.BSTR);
            command.Parameters["@Chapters"].Value = updatebook.Chapters;
            command.Parameters.Add("@Abstract", System.Data.OleDb.OleDbType.BSTR);
            command.Parameters["@Abstract"].Value = updatebook.Abstract;
            command.Parameters.Add("@TextAvailableOnSite", System.Data.OleDb.OleDbType.Boolean);
            command.Parameters["@TextAvailableOnSite"].Value = updatebook.TextAvailableOnSite;
            command.Parameters.Add("@Book_SiteID", System.Data.OleDb.OleDbType.BSTR).Value = updatebook.Book_SiteID;
            command.CommandText = s;
            return command;

        }

        /// <summary>
        /// Removes both local copies, the PDF (bare id) and the text (.Cntx), and then clears both
        /// availability flags in two separate updates. If a file delete throws, neither flag is
        /// changed.
        /// </summary>
        public static void DeleteBook(string bookID)
        {

            string dir = GetBookDirectory();
            string fileName = dir + bookID;
            string cntxName = dir + bookID + ".Cntx";
            if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);
            if (System.IO.File.Exists(cntxName)) System.IO.File.Delete(cntxName);
            Book.UpdateBookTextAvailability(false, bookID);
            Book.UpdateBookPdfAvailability(false, bookID);
        }

        /// <summary>
        /// Returns the maximum as an int only when ExecuteScalar hands back a boxed int. Any other
        /// result, including DBNull from an empty table, fails the cast and gives -1.
        /// </summary>
        public static int GetMaxBookID()
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand("SELECT MAX(Book_SiteID) FROM Books"))
                {
                    command.Connection = connection;
                    connection.Open();
                    object temp = command.ExecuteScalar();
                    connection.Close();
                    try
                    {
                        return (int)temp;
                    }
                    catch
                    {
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// An empty table yields DBNull, which Convert.ToDateTime rejects. That case, like a null
        /// result, falls through to the fixed fallback date, so callers always get a usable
        /// DateTime.
        /// </summary>
        public static DateTime GetMaxBookUpdateDate()
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand("SELECT MAX(Update_Date) FROM Books"))
                {
                    command.Connection = connection;
                    connection.Open();
                    object temp = command.ExecuteScalar();
                    connection.Close();
                    try
                    {
                        if (temp != null)
                            return Convert.ToDateTime(temp);
                    }
                    catch { }
                    return System.DateTime.Parse("1940-1-1");
                }
            }
        }

        /// <summary>
        /// Both values are ints, so formatting them straight into the SQL produces plain numerals,
        /// with no parameters needed.
        /// </summary>
        public static void SaveBookmark(int bookmarkPageNumber, int book_siteID)
        {
            using (System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand())
                {
                    command.CommandText = string.Format("UPDATE Books SET BookmarkPageNumber={0} WHERE Book_SiteID={1}", bookmarkPageNumber, book_siteID);
                    command.Connection = connection;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Places the book id into a fixed address template and passes the result through
        /// Tools.GetFilesAddressOnWeb to produce the final address.
        /// </summary>
        public static string GetBookTextAddressOnWeb(string bookID)
        {
            string filter = "http://www.books-site.example/xmlservice/contents.xml?book={0}";
            filter = string.Format(filter, bookID);
            filter = Tools.GetFilesAddressOnWeb(filter);
            return filter;
        }

        /// <summary>
        /// This check and the PDF check below both go through GetBookDirectory, so each of them
        /// also creates the Books folder if it is missing.
        /// </summary>
        public static bool CheckForExistBookTextFile(string bookSiteID)
        {
            string address = GetBookAddress_Text_Local(bookSiteID);
            return System.IO.File.Exists(address);
        }

        public static bool CheckForExistBookPdfFile(string bookSiteID)
        {
            string address = GetBookAddress_PDF_Local(bookSiteID);
            return System.IO.File.Exists(address);
        }

        public static string GetBookAddress_Text_Local(string bookSiteID)
        {
            return GetBookDirectory() + bookSiteID + ".Cntx";
        }

        public static string GetBookAddress_PDF_Local(string bookSiteID)
        {
            return GetBookDirectory() + bookSiteID;
        }

        /// <summary>
        /// Returns a SQL fragment that starts with " AND ", meant to be appended to an existing
        /// WHERE clause. An empty argument uses the stored Registery.BookLanguageFilter instead.
        /// </summary>
        public static string GetBookLanguageFilter(string specificLangiage = "")
        {
            string bookLanguageFilter;
            if (specificLangiage == "")
                bookLanguageFilter = Registery.BookLanguageFilter;
            else bookLanguageFilter = specificLangiage;
            // "all" adds no condition. A single code such as "fa" gives " AND BookLanguage='fa'".
            // A list such as "fa,en" gives " AND BookLanguage in ('fa','en')".
            if (bookLanguageFilter == "all")
            {
                return "";
            }
            else if (bookLanguageFilter.IndexOf(',') < 0)
            {
                return string.Format(" AND BookLanguage='{0}'", bookLanguageFilter);
            }
            else
            {
                string filter = "";
                string[] languagesValue = bookLanguageFilter.Split(',');

                foreach (string lang in languagesValue)
                {
                    filter += string.Format("'{0}'", lang);
                    filter += ",";
                }
                // The loop always leaves a trailing comma, and this removes it, so "'fa','en',"
                // becomes "'fa','en'".
                if (filter[filter.Length - 1] == ',')
                {
                    filter = filter.Substring(0, filter.Length - 1);
                }
                return string.Format(" AND BookLanguage in ({0})", filter);
            }
        }
    }
}
