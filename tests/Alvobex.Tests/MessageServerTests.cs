using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Job 12, server side: MisatixMessage against the message server stand-in (MessageServer.exe on
    /// 127.0.0.1:1433, as the program's config names it), started here when it is not running.
    /// </summary>
    public class MessageServerTests : IDisposable
    {
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        private readonly string _table = Path.Combine(Path.GetTempPath(), "messages-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly Process _server;

        public MessageServerTests()
        {
            _fresh = _db + ".fresh";
            File.Copy(_db, _fresh, true);
            if (Listening())
                return;
            string exe = Path.Combine(Path.GetDirectoryName(typeof(MisatixMessage).Assembly.Location), "MessageServer.exe");
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 1433 \"" + _table + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
            if (_server != null)
            {
                _server.Kill();
                _server.WaitForExit();
                File.Delete(_table);
            }
        }

        private static bool Listening()
        {
            try
            {
                using (new TcpClient("127.0.0.1", 1433))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void NewMessagesAreFetchedOnceAndARegisteredMessageComesBack()
        {
            // The local table starts empty, so every server message is new; IDs run from 1.
            int count = MisatixMessage.GetNewMessages();
            Assert.True(count > 0);
            Assert.Equal(count, MisatixMessage.GetLastMessageID());
            Assert.Equal(0, MisatixMessage.GetNewMessages());

            new MisatixMessage { Title = "پیام ", Body = "{\\rtf1 متن}", UnformattedBody = "متن", UID = Guid.NewGuid() }.SaveToRemoteDataBase();

            Assert.Equal(1, MisatixMessage.GetNewMessages());
            Assert.Equal(count + 1, MisatixMessage.GetLastMessageID());
        }
    }
}
