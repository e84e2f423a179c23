// A stand-in for the message SQL Server: its Messages table, kept in a SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace MessageServer
{
    /// <summary>
    /// The Messages table (ID, Title, Body, UnformattedBody, UID, RegisterDate; none NULL).
    /// </summary>
    public class MessageStore
    {
        public static readonly string[] Columns = { "ID", "Title", "Body", "UnformattedBody", "UID", "RegisterDate" };

        readonly string connectionString;

        /// <summary>
        /// Opens the table file, creating it with a few messages when it does not exist yet.
        /// </summary>
        public MessageStore(string path)
        {
            bool create = !File.Exists(path);
            connectionString = "Data Source=" + path;
            if (!create)
                return;
            Execute("CREATE TABLE Messages (ID INTEGER PRIMARY KEY AUTOINCREMENT, Title nvarchar NOT NULL, Body nvarchar NOT NULL, " +
                "UnformattedBody nvarchar NOT NULL, UID uniqueidentifier NOT NULL, RegisterDate datetime NOT NULL)");
            // Titles end in a space: the program lists only such titles.
            Register("خوش آمدید ", "به کتابخانه خوش آمدید. کتاب‌های تازه هر هفته افزوده می‌شوند.");
            Register("Welcome ", "Welcome to the library. New books are added every week.");
            Register("کتاب‌های تازه ", "ده کتاب تازه در بخش ادبیات فارسی افزوده شد.");
        }

        /// <summary>
        /// Number of messages with an ID above lastID.
        /// </summary>
        public int Count(int lastID)
        {
            lock (this)
            {
                using (SqliteConnection conn = new SqliteConnection(connectionString))
                using (SqliteCommand cmd = new SqliteCommand("SELECT COUNT(*) FROM Messages WHERE ID > @LastMessageID", conn))
                {
                    cmd.Parameters.AddWithValue("@LastMessageID", lastID);
                    conn.Open();
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Messages with an ID above lastID, in ID order, as values in the order of Columns.
        /// </summary>
        public List<object[]> Select(int lastID)
        {
            List<object[]> rows = new List<object[]>();
            lock (this)
            {
                using (SqliteConnection conn = new SqliteConnection(connectionString))
                using (SqliteCommand cmd = new SqliteCommand("SELECT " + string.Join(",", Columns) + " FROM Messages WHERE ID > @LastMessageID ORDER BY ID", conn))
                {
                    cmd.Parameters.AddWithValue("@LastMessageID", lastID);
                    conn.Open();
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                            rows.Add(new object[] { r.GetInt32(0), r.GetString(1), r.GetString(2), r.GetString(3), r.GetGuid(4), r.GetDateTime(5) });
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// SP_RegisterMessage: stores a new message; the table gives its ID and the date.
        /// </summary>
        public int Register(string title, string body, string unformattedBody, Guid uid)
        {
            return Execute("INSERT INTO Messages (Title, Body, UnformattedBody, UID, RegisterDate) VALUES (@Title, @Body, @UnformattedBody, @UID, @RegisterDate)",
                "@Title", title, "@Body", body, "@UnformattedBody", unformattedBody, "@UID", uid, "@RegisterDate", DateTime.Now);
        }

        void Register(string title, string text)
        {
            // The formatted body is rich text, as the program's editor keeps it.
            string rtf = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Tahoma;}}\\f0 " + string.Concat(text.Select(c => c < 128 ? c.ToString() : "\\u" + (int)c + "?")) + "\\par}";
            Register(title, rtf, text, Guid.NewGuid());
        }

        int Execute(string sql, params object[] namesAndValues)
        {
            lock (this)
            {
                using (SqliteConnection conn = new SqliteConnection(connectionString))
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    for (int i = 0; i < namesAndValues.Length; i += 2)
                        cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
                    conn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
