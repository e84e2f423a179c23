// Stands in for the Access database engine (System.Data.OleDb): the members the program calls, handed on to SQLite (Mono.Data.Sqlite).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { BSTR, Boolean, Date, Integer, Numeric }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter this[string name]
        {
            // A name that no parameter has gives null in this stub, unlike
            // OleDbParameterCollection, which throws IndexOutOfRangeException.
            get { return Find(p => p.ParameterName == name); }
        }

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = name, OleDbType = type };
            Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = name, Value = value };
            Add(p);
            return p;
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// Opens the file named by "Data Source" (Provider and password are Jet's own). A missing
        /// file or one that is not a database throws, as Jet does.
        /// </summary>
        public void Open()
        {
            // Calling Open on a connection that is already open opens another SQLite connection
            // here, where OleDbConnection throws InvalidOperationException.
            string path = null;
            foreach (string part in ConnectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    path = part.Substring(eq + 1).Trim().Replace('\\', '/');
            }
            if (path == null || !File.Exists(path))
                throw new InvalidOperationException("Could not find file '" + path + "'.");
            SqliteConnection conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ConnectionString);
            conn.Open();
            try
            {
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA busy_timeout = 10000; SELECT count(*) FROM sqlite_master;", conn))
                    cmd.ExecuteScalar();
            }
            catch
            {
                conn.Dispose();
                throw;
            }
            Sqlite = conn;
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() : this(null) { }

        public OleDbCommand(string commandText)
        {
            CommandText = commandText;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
                return ToJet(cmd.ExecuteScalar());
        }

        public void Dispose() { }

        /// <summary>
        /// Jet binds parameters by position: the n-th "@name" or "?" outside quotes takes the n-th
        /// parameter, whatever its name.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            StringBuilder sql = new StringBuilder();
            char quote = '\0';
            int n = 0;
            for (int i = 0; i < CommandText.Length; i++)
            {
                char c = CommandText[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '[')
                    quote = c == '[' ? ']' : c;
                else if (c == '?' || (c == '@' && i + 1 < CommandText.Length && (char.IsLetterOrDigit(CommandText[i + 1]) || CommandText[i + 1] == '_')))
                {
                    if (c == '@')
                        while (i + 1 < CommandText.Length && (char.IsLetterOrDigit(CommandText[i + 1]) || CommandText[i + 1] == '_')) i++;
                    sql.Append("@p" + n++);
                    continue;
                }
                sql.Append(c);
            }
            if (n > Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            SqliteCommand cmd = new SqliteCommand(sql.ToString(), Connection.Sqlite);
            for (int i = 0; i < n; i++)
            {
                object v = Parameters[i].Value;
                if (v is DateTime) v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                else if (v is bool) v = (bool)v ? 1 : 0;
                cmd.Parameters.AddWithValue("@p" + i, v ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Jet has no 64-bit integer: counts, maxima and keys come back as Int32.</summary>
        internal static object ToJet(object value)
        {
            return value is long ? (object)checked((int)(long)value) : value;
        }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        /// <summary>
        /// Appends the rows to the table, adding the columns it lacks and keeping the ones it has.
        /// A closed connection is opened for the fill and closed again.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            bool wasClosed = command.Connection.Sqlite == null;
            if (wasClosed) command.Connection.Open();
            int count = 0;
            try
            {
                using (SqliteCommand cmd = command.ToSqlite())
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    DataColumn[] columns = new DataColumn[reader.FieldCount];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        string name = reader.GetName(i);
                        Type type = reader.GetFieldType(i);
                        columns[i] = dataTable.Columns[name] ?? dataTable.Columns.Add(name, type == typeof(long) ? typeof(int) : type);
                    }
                    dataTable.BeginLoadData();
                    while (reader.Read())
                    {
                        object[] values = new object[dataTable.Columns.Count];
                        for (int i = 0; i < columns.Length; i++)
                            values[columns[i].Ordinal] = OleDbCommand.ToJet(reader.GetValue(i));
                        dataTable.LoadDataRow(values, true);
                        count++;
                    }
                    dataTable.EndLoadData();
                }
            }
            finally
            {
                if (wasClosed) command.Connection.Close();
            }
            return count;
        }
    }
}
