/*
 * Records that a book, identified by its site ID, was updated on a given date by inserting one row
 * into the BookUpdateHistory table. The insert runs on a fresh OLE DB connection.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Alvobex
{
    public class BookUpdateHistory
    {
        public static void SaveBookUpdateHistory(string book_siteID, DateTime updateDate)
        {

            using (OleDbConnection con = new OleDbConnection(Connection.GetConnectionString()))
            {
                // The command is built without a connection, so the connection is attached here
                // before it is opened and the insert is run.
                using (OleDbCommand cmd = GetBookUpdateCommandForUpdateDate(book_siteID, updateDate))
                {
                    cmd.Connection = con;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }

        }
        private static OleDbCommand GetBookUpdateCommandForUpdateDate(string bookSite_ID, DateTime updateDate)
        {
            OleDbCommand cmd=new OleDbCommand();
            cmd.CommandText = @"INSERT INTO BookUpdateHistory (Book_SiteID,Update_Date) VALUES  (@Book_SiteID,@Update_Date)";
            cmd.Parameters.Add("@Book_SiteID", OleDbType.BSTR).Value = bookSite_ID;
            cmd.Parameters.Add("@Update_Date", OleDbType.Date).Value = updateDate;

            return cmd;
        }
    }
}
