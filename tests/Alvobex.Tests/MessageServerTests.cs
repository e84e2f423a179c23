using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Job 12: MisatixMessage and the message screens against the message server stand-in
    /// (MessageServer.exe on 127.0.0.1:1433, as the program's config names it), started here when it
    /// is not running.
    /// </summary>
    public class MessageServerTests : IDisposable
    {
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        /// <summary>
        /// A new file name in the temp directory for each test instance, with the GUID written
        /// without dashes; it is handed to the server as its table path, so each server started
        /// here gets its own table.
        /// </summary>
        private readonly string _table = Path.Combine(Path.GetTempPath(), "messages-" + Guid.NewGuid().ToString("N") + ".db");
        /// <summary>
        /// Stays null when a server already listens; Dispose uses that to decide whether there is a
        /// process to stop.
        /// </summary>
        private readonly Process _server;

        public MessageServerTests()
        {
            _fresh = _db + ".fresh";
            // The database is copied aside before any test writes to it; Dispose restores it from
            // this copy.
            File.Copy(_db, _fresh, true);
            Languages.LoadLanguage("farsi");
            // The pool may hold connections to an earlier test's server, or the failure of a try
            // made while no server ran (the main window checks for messages at start).
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            // An already running server is reused: the constructor returns early and leaves
            // _server null.
            if (Listening())
                return;
            string exe = Path.Combine(Path.GetDirectoryName(typeof(MisatixMessage).Assembly.Location), "MessageServer.exe");
            // Runs the executable from the test assembly's directory under mono, with the port and
            // the temp table path as arguments; with UseShellExecute false the process is started
            // directly instead of through the shell.
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 1433 \"" + _table + "\"") { UseShellExecute = false });
            // Polls the port up to 100 times at 100 ms, about ten seconds at most; if the server
            // still does not answer, the constructor returns anyway without raising an error.
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
            if (_server != null)
            {
                // The process is killed and waited for, so it has ended before its table file is
                // deleted.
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
            // The local table starts empty, so every server message is new.
            Assert.True(MisatixMessage.GetNewMessages() > 0);
            // A second fetch right after the first returns 0, which shows that the first fetch
            // stored every message it counted.
            Assert.Equal(0, MisatixMessage.GetNewMessages());
            // The last ID is taken before registering, so the new message must get exactly the
            // next one: for example, 7 becomes 8.
            int last = MisatixMessage.GetLastMessageID();

            // Writes one message straight to the server, so the next fetch must count exactly this
            // one.
            new MisatixMessage { Title = "پیام ", Body = "{\\rtf1 متن}", UnformattedBody = "متن", UID = Guid.NewGuid() }.SaveToRemoteDataBase();

            Assert.Equal(1, MisatixMessage.GetNewMessages());
            Assert.Equal(last + 1, MisatixMessage.GetLastMessageID());
        }

        private static void Register(string title)
        {
            // Every message registered here gets a new UID and the same fixed RTF body.
            new MisatixMessage { Title = title, Body = "{\\rtf1 \\u1605?\\u1578?\\u1606?}", UnformattedBody = "متن", UID = Guid.NewGuid() }.SaveToRemoteDataBase();
        }

        /// <summary>
        /// Runs act, then the message loop until done holds; each message box that comes up is
        /// answered OK, and its texts are returned.
        /// </summary>
        private static List<string> Run(Action act, Func<bool> done)
        {
            // Collects the label text of each answered box, in the order the boxes appeared.
            List<string> boxes = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Ticks fire only while messages are pumped, either by DoEvents below or by a
                // modal box's own loop; so a box opened inside act is answered while act is still
                // running. A tick with no visible box does nothing, and Single throws unless the
                // box has exactly one Label.
                timer.Tick += (s, e) =>
                {
                    FrmMessage box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                    if (box == null)
                        return;
                    boxes.Add(box.Controls.OfType<Label>().Single().Text);
                    ((Button)box.AcceptButton).PerformClick();
                };
                timer.Start();
                act();
                // Pumps for at most 30 seconds; the Assert after the loop fails when done still
                // does not hold, so a hang shows up as a failed test instead of blocking.
                DateTime end = DateTime.Now.AddSeconds(30);
                while (!done() && DateTime.Now < end)
                    Application.DoEvents();
            }
            Assert.True(done());
            return boxes;
        }

        private static void Click(Form form, string handler)
        {
            // Invokes a non-public instance handler by name, with a null sender and
            // EventArgs.Empty; for a wrong name GetMethod returns null, and the call then throws
            // NullReferenceException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static DataGridView Grid(FrmMessages list)
        {
            // Searches the form's controls recursively for gvMessages; Single throws unless
            // exactly one control matches.
            return (DataGridView)list.Controls.Find("gvMessages", true).Single();
        }

        private static DataGridViewRow Row(FrmMessages list, string title)
        {
            // Finds a row by the title in cell 1; it gives null when no row has that title, which
            // the delete test uses to check that the row is gone.
            return Grid(list).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[1].Value == title);
        }

        private static FrmMessages OpenList(Form parent)
        {
            FrmMessages list = new FrmMessages { MdiParent = parent };
            Thread boundOn = null;
            // Records the thread on which DataSource is set, so it can be compared with the test
            // thread once loading ends.
            Grid(list).DataSourceChanged += (s, e) => boundOn = Thread.CurrentThread;
            // Show starts the load, and Run pumps until the grid has a data source.
            Run(list.Show, () => Grid(list).DataSource != null);
            // The rows are bound on the UI thread, also in an MDI window.
            Assert.Same(Thread.CurrentThread, boundOn);
            return list;
        }

        [Fact]
        public void AtStartTheProgramOffersTheNewMessagesAndListsThem()
        {
            // The GUID keeps this row apart from messages that earlier tests left on a reused
            // server.
            string title = "پیام " + Guid.NewGuid() + " ";
            Register(title);
            FrmMain main = new FrmMain();
            try
            {
                // Showing the main window starts its message check; Run answers the prompt box and
                // waits until some FrmMessages window has bound its rows.
                List<string> boxes = Run(main.Show, () => Application.OpenForms.OfType<FrmMessages>().Any(f => Grid(f).DataSource != null));

                string prompt = Assert.Single(boxes);
                // The prompt's first word is the count of new messages, so a prompt such as "3
                // ..." parses to 3; the prompt ends with language text 33.
                Assert.True(int.Parse(prompt.Split(' ')[0]) > 0);
                Assert.EndsWith(Languages.GetTextByCode(33), prompt);
                // Exactly one list window must have opened, as an MDI child of the main window.
                FrmMessages list = main.MdiChildren.OfType<FrmMessages>().Single();
                Assert.NotNull(Row(list, title));
                list.Close();
            }
            finally
            {
                // Disposing in finally closes the main window and its children even when an
                // assertion fails.
                main.Dispose();
            }
        }

        [Fact]
        public void AMainWindowClosedWhileTheMessagesAreCountedOffersNothing()
        {
            Register("پیام " + Guid.NewGuid() + " ");
            // The window gets a handle without being shown, so its own check does not start; it is
            // closed before the check, run on its own thread as at start, has the count.
            FrmMain main = new FrmMain();
            // Reading Handle creates the window handle without showing the form.
            IntPtr handle = main.Handle;
            main.Dispose();
            Exception thrown = null;
            Thread check = new Thread(() =>
            {
                try
                {
                    // CheckNewMessage is private and is called by reflection on the disposed
                    // window; reflection wraps any exception it throws in
                    // TargetInvocationException, and the inner exception is kept for the assert.
                    typeof(FrmMain).GetMethod("CheckNewMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                }
                catch (TargetInvocationException e)
                {
                    thrown = e.InnerException;
                }
            });
            check.Start();
            // Join waits for the check to finish, so thrown is read only after the thread has
            // written it.
            check.Join();

            Assert.Null(thrown);
        }

        [Fact]
        public void AMessageOpensIsMarkedReadAndIsDeleted()
        {
            string title = "پیام " + Guid.NewGuid() + " ";
            Register(title);
            // Fetches the registered message into the local table before the list is opened.
            MisatixMessage.GetNewMessages();
            // The list's columns fit a window as wide as the main one.
            using (Form parent = new Form { IsMdiContainer = true, Width = 1300, Height = 800 })
            {
                parent.Show();
                FrmMessages list = OpenList(parent);
                // Cell 5 holds the read flag, which is false before the message is opened.
                Assert.False((bool)Row(list, title).Cells[5].Value);
                Row(list, title).Selected = true;
                Click(list, "btnShowMessage_Click");
                FrmRegisterNewMessage shown = parent.MdiChildren.OfType<FrmRegisterNewMessage>().Single();
                Assert.Equal(title, shown.Controls.OfType<TextBox>().Single().Text);
                Assert.Equal("متن", shown.Controls.OfType<Editor>().Single().UnformattedText.Trim());
                shown.Close();
                list.Close();

                // A newly opened list reads the stored state, so cell 5 being true shows that the
                // read mark was saved.
                list = OpenList(parent);
                Assert.True((bool)Row(list, title).Cells[5].Value);
                // With the selection cleared, only this row is selected, so the delete affects
                // just this row.
                Grid(list).ClearSelection();
                Row(list, title).Selected = true;
                // The delete asks for confirmation once. Because done is already true, Run pumps
                // nothing itself, and the single box is answered by the timer inside the box's own
                // modal loop.
                Assert.Single(Run(() => Click(list, "tpAllBook_btnDelete_Click"), () => true));
                Assert.Null(Row(list, title));
                list.Close();

                // A third list, loaded after the delete, confirms that the row was removed from
                // storage and not only from the grid.
                list = OpenList(parent);
                Assert.Null(Row(list, title));
                list.Close();
            }
        }

        [Fact]
        public void AMessageWrittenInTheProgramReachesTheServerAndIsListed()
        {
            // Fetches any pending server messages first, so the count after sending covers only
            // the message written here.
            MisatixMessage.GetNewMessages();
            string title = "نامه " + Guid.NewGuid();
            FrmRegisterNewMessage form = new FrmRegisterNewMessage(null);
            form.Controls.OfType<TextBox>().Single().Text = title;
            form.Controls.OfType<Editor>().Single().UnformattedText = "متن نامه";
            form.Show();

            // Send ends with one box showing language text 1525 and with the form disposed, which
            // is the condition done waits for.
            List<string> boxes = Run(() => Click(form, "btnSend_Click"), () => form.IsDisposed);

            Assert.Equal(Languages.GetTextByCode(1525), Assert.Single(boxes));
            Assert.Equal(1, MisatixMessage.GetNewMessages());
            // The list shows only titles that end in a space; the form adds it.
            FrmMessages list = OpenList(null);
            // Cell 2 of the listed row holds the unformatted body that was typed into the editor.
            Assert.Equal("متن نامه", Row(list, title + " ").Cells[2].Value);
            list.Close();
        }
    }
}
