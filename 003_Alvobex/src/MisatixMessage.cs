/*
 * Keeps a message on a remote SQL Server and in the program's local OLE DB database, and copies
 * new messages from the remote side to the local one. GetNewMessages reads the highest local
 * MessageID through GetLastMessageID and counts the remote rows with a larger ID. When there are
 * any, it calls GetNewMessageFull, which loads those rows and inserts each one through
 * SaveToLocalDataBase. The other static methods change a single local row by MessageID, either
 * marking it read or blanking it as deleted. Remote calls read their connection string from the
 * assembly's config file each time, and local calls take theirs from
 * Connection.GetConnectionString.
 */
using System;

using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Xml.Linq;
namespace Alvobex
{
    /// <summary>
    /// A class for handling Misatix messages received from the remote server.
    /// </summary>
    public class MisatixMessage
    {
        /// <summary>
        /// unique ID of message in program database
        /// </summary>
        public int ID { get; set; }

        ///<summary>
        /// Title of message
        ///</summary>
        public string Title { get; set; }

        /// <summary>
        /// formatted Body of message
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// non formatted Body of message to show in message Ticker in program
        /// </summary>
        public string UnformattedBody { get; set; }

        /// <summary>
        /// Registration date of message
        /// </summary>
        public DateTime RegisterDate { get; set; }

        /// <summary>
        /// Global identifier sent to the remote stored procedure and read back from remote rows;
        /// SaveToLocalDataBase does not store it.
        /// </summary>
        public Guid UID { get; set; }

        /// <summary>
        /// Connection string of the message server: the appSetting MessageServerConnectionString of the
        /// program's own config file, also when its classes run under another program (a test runner).
        /// </summary>
        static string RemoteConnectionString
        {
            // The config file is loaded and searched again on every access, with no caching. First
            // throws InvalidOperationException when no add element has the key, and the explicit
            // string conversion yields null when the element has no value attribute.
            get
            {
                XDocument config = XDocument.Load(typeof(MisatixMessage).Assembly.Location + ".config");
                XElement setting = config.Root.Element("appSettings").Elements("add")
                    .First(e => (string)e.Attribute("key") == "MessageServerConnectionString");
                return (string)setting.Attribute("value");
            }
        }

        public void SaveToRemoteDataBase()
        {
            // Sends only Title, Body, UnformattedBody and UID to SP_RegisterMessage; ID and
            // RegisterDate are not passed. Errors are not caught and reach the caller.
            using (SqlConnection conn = new SqlConnection(RemoteConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand("SP_RegisterMessage", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Title", SqlDbType.NVarChar).Value = Title;
                    cmd.Parameters.Add("@Body", SqlDbType.NVarChar).Value = Body;
                    cmd.Parameters.Add("@UnformattedBody", SqlDbType.NVarChar).Value = UnformattedBody;
                    cmd.Parameters.Add("@UID", SqlDbType.UniqueIdentifier).Value = UID;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts this message as a new local row, using the remote ID as MessageID. Any failure
        /// propagates to the caller, which for GetNewMessageFull ends its loop.
        /// </summary>
        public  void SaveToLocalDataBase()
        {
            using (OleDbConnection conn = new OleDbConnection(Alvobex.Connection.GetConnectionString()))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "INSERT INTO Message (MessageID,Title,Body,UnformattedBody,RegisterDate) VALUES (@MessageID,@Title,@Body,@UnformattedBody,@RegisterDate) ";
                    // OleDb binds parameters by position, not by name, so these Add calls must
                    // stay in the same order as the placeholders in the VALUES list.
                    cmd.Parameters.Add("@MessageID", OleDbType.Numeric).Value = this.ID;
                    cmd.Parameters.Add("@Title", OleDbType.BSTR).Value = this.Title;
                    cmd.Parameters.Add("@Body", OleDbType.BSTR).Value = this.Body;
                    cmd.Parameters.Add("@UnformattedBody", OleDbType.BSTR).Value = this.UnformattedBody;
                    cmd.Parameters.Add("@RegisterDate", OleDbType.Date).Value = this.RegisterDate;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Gets last message ID ,registered in program database
        /// </summary>
        /// <returns>returns the latest ID if available,returns -1 if not</returns>
        public static int GetLastMessageID()
        {
            using (OleDbConnection conn = new OleDbConnection(Alvobex.Connection.GetConnectionString()))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "SELECT MAX(MessageID) FROM Message";
                    // Opening happens before the try, so a connection failure propagates instead
                    // of giving -1.
                    conn.Open();
                    try
                    {
                        // On an empty Message table MAX yields NULL, ExecuteScalar returns DBNull,
                        // and the int cast throws; the catch turns that, and any other query
                        // failure, into -1. A remote query for ID > -1 then matches every message.
                        // Rows blanked by DeleteMessage keep their MessageID, so they still count
                        // toward this maximum.
                        int result = (int)cmd.ExecuteScalar();
                        conn.Close();
                        return result;
                    }
                    catch
                    {
                        return -1;
                    }
                }

            }
        }

        /// <summary>
        /// marks the message as read in program database
        /// </summary>
        public static void SetMessageAsRoaded(int messageID)
        {
            // Sets Road=1 on the matching row. Every failure is swallowed, and an unknown ID
            // updates no rows without any sign to the caller.
            try
            {
                using (OleDbConnection conn = new OleDbConnection(Alvobex.Connection.GetConnectionString()))
                {
                    using (OleDbCommand cmd = new OleDbCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = "UPDATE Message SET Road=1 WHERE MessageID =@MessageID";
                        cmd.Parameters.Add("@MessageID", OleDbType.Integer).Value = messageID;
                        conn.Open();
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                        conn.Close();
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// first connects to misatix server check for new message and if recieved then calls GetNewMessageFull
        /// </summary>
        /// <returns>messages count recieved from server</returns>
         public static int GetNewMessages()
        {
            // Any exception makes the method return 0. This covers the count query and also the
            // whole transfer in GetNewMessageFull, even when some rows were already saved locally.
            try
            {
                using (SqlConnection conn = new SqlConnection(RemoteConnectionString))
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM Messages WHERE ID > @LastMessageID", conn))
                    {
                        // Example: a local maximum of 42 with remote IDs 41 to 45 gives a count of
                        // 3. GetNewMessageFull then copies 43, 44 and 45, and 3 is returned.
                        cmd.Parameters.Add("@LastMessageID", SqlDbType.Int).Value = GetLastMessageID();
                        conn.Open();
                        int result = (int)cmd.ExecuteScalar();
                        conn.Close();
                        if (result > 0)
                        {
                            GetNewMessageFull();
                        }
                        return result;
                    }
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// reads new messages from misatix server and for each message calls SaveToLocalDataBase
        /// </summary>
        public static  void GetNewMessageFull()
        {
            DataTable tbl = new DataTable();
            using (SqlConnection conn = new SqlConnection(RemoteConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM Messages WHERE ID > @LastMessageID", conn))
                {
                    // When this runs from GetNewMessages, nothing has been inserted since the
                    // count, so the bound here is the same one the count used.
                    cmd.Parameters.Add("@LastMessageID", SqlDbType.Int).Value = GetLastMessageID();

                    cmd.Connection = conn;
                    // Fill opens the closed connection itself and closes it again afterward.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    tbl.Clear();
                    da.Fill(tbl);

                }
            }

            // Rows are inserted one at a time with no transaction. If one insert throws, the
            // earlier rows stay saved and the later ones are skipped.
            foreach (DataRow r in tbl.Rows)
            {
                MisatixMessage m = new MisatixMessage();
                // The casts require ID to be an int, UID a Guid and RegisterDate a DateTime, and
                // they throw on NULL. ToString turns NULL text columns into empty strings.
                m.ID = (int)r["ID"];
                m.Title = r["Title"].ToString();
                m.Body = r["Body"].ToString();
                m.UnformattedBody = r["UnformattedBody"].ToString();
                m.UID = (Guid)r["UID"];
                m.RegisterDate = (DateTime)r["RegisterDate"];

                m.SaveToLocalDataBase();
                
            }
        }

        /// <summary>
        /// Soft delete: the row keeps its MessageID but gets Deleted=1 and empty text. Because
        /// GetLastMessageID still counts it, GetNewMessages does not download it again. All
        /// failures are swallowed.
        /// </summary>
        public static void DeleteMessage(int id)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(Alvobex.Connection.GetConnectionString()))
                {
                    using (OleDbCommand cmd = new OleDbCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = "UPDATE  Message SET Deleted=1,Title='',Body='',UnformattedBody='' WHERE MessageID =@MessageID";
                        cmd.Parameters.Add("@MessageID", OleDbType.Integer).Value = id;
                        conn.Open();
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                        conn.Close();
                    }

                }
            }
            catch { }
        }

    }
}
