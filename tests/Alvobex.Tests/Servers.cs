using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Alvobex.Tests
{
    /// <summary>
    /// Starts the stand-in servers that tests need when they are not running yet, and stops what it
    /// started when the test run ends.
    /// </summary>
    public static class Servers
    {
        /// <summary>
        /// The content server on port 80, where the program's default address (in /etc/hosts) leads.
        /// </summary>
        public static void EnsureContentServer()
        {
            if (Listening(80))
                return;
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Servers).Assembly.Location), "ContentServer.exe");
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            for (int i = 0; i < 100 && !Listening(80); i++)
                Thread.Sleep(100);
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
