// A stand-in for the message SQL Server: listens for TDS on 127.0.0.1:1433 and hands on to MessageStore.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MessageServer
{
    class Program
    {
        /// <summary>
        /// MessageServer.exe [port [table file]]; by default port 1433 and MessageServer.db beside the program.
        /// </summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string path = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MessageServer.db");
            MessageStore store = new MessageStore(path);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Message server on 127.0.0.1:" + port + ", messages in " + path);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => new TdsSession(client, store).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
