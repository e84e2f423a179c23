// A stand-in for the message SQL Server: one client connection in TDS 7.4 (prelogin, login, SQL batch, RPC).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace MessageServer
{
    /// <summary>
    /// Answers the requests of SqlClient: prelogin (no encryption), login, the two Messages queries
    /// (as a batch or through sp_executesql) and the stored procedure SP_RegisterMessage.
    /// </summary>
    class TdsSession
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        const int PacketSize = 4096;
        const ushort ExecuteSql = 10;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        /// <summary>
        /// Only text that matches this pattern runs as a query, and every other statement is
        /// answered with an error, where SQL Server would run any valid statement.
        /// </summary>
        static readonly Regex Query = new Regex(@"^\s*SELECT\s+(COUNT\s*\(\s*\*\s*\)|\*)\s+FROM\s+(dbo\.)?Messages\s+WHERE\s+ID\s*>\s*(@\w+|-?\d+)\s*;?\s*$", RegexOptions.IgnoreCase);

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly MessageStore store;

        public TdsSession(TcpClient client, MessageStore store)
        {
            this.client = client;
            this.store = store;
            stream = client.GetStream();
        }

        public void Run()
        {
            using (client)
            {
                try
                {
                    byte type;
                    byte[] request;
                    while ((request = ReadMessage(out type)) != null)
                    {
                        MemoryStream reply = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(reply);
                        try
                        {
                            Answer(type, request, w);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Error: " + ex.Message);
                            reply.SetLength(0);
                            WriteError(w, ex.Message);
                        }
                        Send(reply.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Requests are answered in the order they arrive, with no check that prelogin and login
        /// came first, unlike SQL Server, which expects a session to log in before it sends batches
        /// or procedure calls.
        /// </summary>
        void Answer(byte type, byte[] request, BinaryWriter w)
        {
            switch (type)
            {
                case PreLogin:
                    WritePreLogin(w);
                    break;
                case Login7:
                    WriteLogin(request, w);
                    break;
                case SqlBatch:
                    int headers = BitConverter.ToInt32(request, 0);
                    RunQuery(Encoding.Unicode.GetString(request, headers, request.Length - headers), new Dictionary<string, object>(), w, false);
                    break;
                case Rpc:
                    RunRpc(new BinaryReader(new MemoryStream(request)), w);
                    break;
                case Attention:
                    WriteDone(w, 0xFD, 0x20, 0, 0);
                    break;
                default:
                    // Other request types, such as transaction manager or bulk load requests, end
                    // here with an error, where SQL Server serves them.
                    throw new NotSupportedException("Packet type " + type + " is not supported.");
            }
        }

        static void WritePreLogin(BinaryWriter w)
        {
            // Options VERSION, ENCRYPTION (not supported, so nothing is encrypted), INSTOPT and MARS.
            byte[] options = { 0, 1, 2, 4 };
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write(new byte[] { options[i], (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length });
                offset += values[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] value in values)
                w.Write(value);
        }

        /// <summary>
        /// Any user name and password are accepted, and the requested database is reported as the
        /// new current one whether or not it exists, unlike SQL Server, which checks both the login
        /// and the database.
        /// </summary>
        static void WriteLogin(byte[] login, BinaryWriter w)
        {
            // Offsets and lengths (in characters) of the user name and database follow the login's fixed part.
            string user = LoginField(login, 40), database = LoginField(login, 68);
            Console.WriteLine("Login " + user + " to " + database);
            WriteEnvChange(w, 1, database, "master");
            w.Write((byte)0xE3);
            w.Write((ushort)8);
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);
            WriteEnvChange(w, 4, PacketSize.ToString(), PacketSize.ToString());
            string program = "MessageServer";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + program.Length * 2));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            WriteBVarChar(w, program);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            WriteDone(w, 0xFD, 0, 0, 0);
        }

        static string LoginField(byte[] login, int at)
        {
            return Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, at), BitConverter.ToUInt16(login, at + 2) * 2);
        }

        void RunRpc(BinaryReader r, BinaryWriter w)
        {
            r.ReadBytes(r.ReadInt32() - 4);
            ushort nameLength = r.ReadUInt16();
            string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == ExecuteSql ? "sp_executesql" : "?") : ReadChars(r, nameLength);
            r.ReadUInt16();
            List<object> values = new List<object>();
            Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = ReadChars(r, r.ReadByte());
                r.ReadByte();
                object value = ReadValue(r);
                values.Add(value);
                if (name.Length > 0)
                    parameters[name] = value;
            }
            if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                RunQuery((string)values[0], parameters, w, true);
            }
            else if (procedure.Equals("SP_RegisterMessage", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("SP_RegisterMessage " + parameters["@Title"]);
                int count = store.Register((string)parameters["@Title"], (string)parameters["@Body"], (string)parameters["@UnformattedBody"], (Guid)parameters["@UID"]);
                WriteDone(w, 0xFF, 0x10, 0xC3, count);
                WriteProcedureEnd(w);
            }
            else
            {
                throw new InvalidOperationException("Could not find stored procedure '" + procedure + "'.");
            }
        }

        void RunQuery(string sql, Dictionary<string, object> parameters, BinaryWriter w, bool rpc)
        {
            Console.WriteLine(sql);
            Match match = Query.Match(sql);
            if (!match.Success)
                throw new NotSupportedException("The message server does not know this statement: " + sql);
            string argument = match.Groups[3].Value;
            object value = argument;
            if (argument[0] == '@' && !parameters.TryGetValue(argument, out value))
                throw new ArgumentException("Must declare the scalar variable \"" + argument + "\".");
            // ID > NULL holds for no row.
            int lastID = value == null ? int.MaxValue : Convert.ToInt32(value);
            int rows;
            if (match.Groups[1].Value != "*")
            {
                WriteColumns(w, new[] { "" }, new[] { typeof(int) });
                WriteRow(w, new object[] { store.Count(lastID) });
                rows = 1;
            }
            else
            {
                WriteColumns(w, MessageStore.Columns, new[] { typeof(int), typeof(string), typeof(string), typeof(string), typeof(Guid), typeof(DateTime) });
                List<object[]> messages = store.Select(lastID);
                foreach (object[] message in messages)
                    WriteRow(w, message);
                rows = messages.Count;
            }
            WriteDone(w, rpc ? (byte)0xFF : (byte)0xFD, 0x10, 0xC1, rows);
            if (rpc)
                WriteProcedureEnd(w);
        }

        /// <summary>
        /// Only parameters that this method turns into integers, Guids or strings can be read, and
        /// any other parameter type fails the whole call, where SQL Server accepts parameters of
        /// all its types.
        /// </summary>
        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26:
                    r.ReadByte();
                    switch (r.ReadByte())
                    {
                        case 0: return null;
                        case 1: return (int)r.ReadByte();
                        case 2: return (int)r.ReadInt16();
                        case 4: return r.ReadInt32();
                        default: return r.ReadInt64();
                    }
                case 0x24:
                    r.ReadByte();
                    return r.ReadByte() == 0 ? null : (object)new Guid(r.ReadBytes(16));
                case 0xE7:
                case 0xEF:
                    ushort maxLength = r.ReadUInt16();
                    r.ReadBytes(Collation.Length);
                    if (maxLength != 0xFFFF)
                    {
                        ushort length = r.ReadUInt16();
                        return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
                    }
                    // nvarchar(max) comes in chunks.
                    if (r.ReadUInt64() == ulong.MaxValue)
                        return null;
                    MemoryStream text = new MemoryStream();
                    for (int chunk = r.ReadInt32(); chunk > 0; chunk = r.ReadInt32())
                        text.Write(r.ReadBytes(chunk), 0, chunk);
                    return Encoding.Unicode.GetString(text.ToArray());
                default:
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        static void WriteColumns(BinaryWriter w, string[] names, Type[] types)
        {
            w.Write((byte)0x81);
            w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // User type 0; flagged nullable, as SqlClient reads the length-prefixed types only then.
                w.Write(0);
                w.Write((ushort)1);
                if (types[i] == typeof(int))
                    w.Write(new byte[] { 0x26, 4 });
                else if (types[i] == typeof(Guid))
                    w.Write(new byte[] { 0x24, 16 });
                else if (types[i] == typeof(DateTime))
                    w.Write(new byte[] { 0x6F, 8 });
                else
                {
                    w.Write(new byte[] { 0xE7, 0xFF, 0xFF });
                    w.Write(Collation);
                }
                WriteBVarChar(w, names[i]);
            }
        }

        static void WriteRow(BinaryWriter w, object[] values)
        {
            w.Write((byte)0xD1);
            foreach (object value in values)
            {
                if (value is int)
                {
                    w.Write((byte)4);
                    w.Write((int)value);
                }
                else if (value is Guid)
                {
                    w.Write((byte)16);
                    w.Write(((Guid)value).ToByteArray());
                }
                else if (value is DateTime)
                {
                    // Days since 1900-01-01 and three hundredths of a second since midnight.
                    DateTime date = (DateTime)value;
                    w.Write((byte)8);
                    w.Write((date.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)(date.TimeOfDay.TotalMilliseconds * 0.3));
                }
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes((string)value);
                    w.Write((ulong)text.Length);
                    if (text.Length > 0)
                    {
                        w.Write(text.Length);
                        w.Write(text);
                    }
                    w.Write(0);
                }
            }
        }

        static void WriteEnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + (newValue.Length + oldValue.Length) * 2));
            w.Write(type);
            WriteBVarChar(w, newValue);
            WriteBVarChar(w, oldValue);
        }

        static void WriteDone(BinaryWriter w, byte token, ushort status, ushort command, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(rows);
        }

        static void WriteProcedureEnd(BinaryWriter w)
        {
            w.Write((byte)0x79);
            w.Write(0);
            WriteDone(w, 0xFE, 0, 0xE0, 0);
        }

        static void WriteError(BinaryWriter w, string message)
        {
            string server = "MessageServer";
            w.Write((byte)0xAA);
            w.Write((ushort)(14 + (message.Length + server.Length) * 2));
            // Every failure goes out with the same fixed error number, state and severity,
            // whatever its cause, where SQL Server gives each error its own number and severity.
            w.Write(50000);
            w.Write(new byte[] { 1, 16 });
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            WriteBVarChar(w, server);
            WriteBVarChar(w, "");
            w.Write(1);
            WriteDone(w, 0xFD, 0x02, 0, 0);
        }

        static void WriteBVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        static string ReadChars(BinaryReader r, int length)
        {
            return Encoding.Unicode.GetString(r.ReadBytes(length * 2));
        }

        byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(header))
                    return null;
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(body))
                    return null;
                message.Write(body, 0, body.Length);
            }
            while ((header[1] & 1) == 0);
            type = header[0];
            return message.ToArray();
        }

        bool ReadFully(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    return false;
            }
            return true;
        }

        void Send(byte[] reply)
        {
            byte packetID = 1;
            int offset = 0;
            do
            {
                int length = Math.Min(PacketSize - 8, reply.Length - offset);
                byte[] packet = new byte[length + 8];
                packet[0] = Reply;
                packet[1] = (byte)(offset + length == reply.Length ? 1 : 0);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[5] = 51;
                packet[6] = packetID++;
                Buffer.BlockCopy(reply, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < reply.Length);
        }
    }
}
