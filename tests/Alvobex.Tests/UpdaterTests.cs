/*
 * Runs the updater's first form end to end against a one-shot local HTTP server that serves a zip
 * built at run time. MakeZip packs a new readme and a 200000-byte random file. MakeProgramFolder
 * creates a temporary folder holding an old readme and a shell script that touches a started file.
 * It also starts the server and points the updater's static address, texts and paths at them.
 * RunUntilClosed shows the form and pumps messages until the form disposes itself or 60 seconds
 * pass, and a ManualResetEvent can hold the server after 1000 bytes so a test can act
 * mid-download.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Update;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>Jobs 23 and 24: Update.exe's form downloads Library.zip, unpacks it over the program folder and starts the program.</summary>
    public class UpdaterTests
    {
        /// <summary>
        /// When stall is null, the whole zip is sent at once. Otherwise only the first 1000 bytes
        /// go out until stall is set or 20 seconds pass. When sendLength is false, no
        /// Content-Length header is sent.
        /// </summary>
        private static string MakeProgramFolder(byte[] zip, ManualResetEvent stall, bool sendLength = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "old");
            string app = Path.Combine(dir, "app.sh");
            File.WriteAllText(app, "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            // Marks the script executable so it can be started directly as a program.
            System.Diagnostics.Process.Start("chmod", "+x \"" + app + "\"").WaitForExit();

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            // Binding to port 0 makes the system pick a free port, which is read and released so
            // the HttpListener can take it over.
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    // Serves exactly one request and then closes the listener.
                    HttpListenerResponse resp = listener.GetContext().Response;
                    if (sendLength) resp.ContentLength64 = zip.Length;
                    else resp.KeepAlive = false; // sent chunked, and the connection ends with the answer
                    int first = stall == null ? zip.Length : 1000;
                    resp.OutputStream.Write(zip, 0, first);
                    resp.OutputStream.Flush();
                    // If the event is not set within 20 seconds, the rest of the zip is never
                    // written and the response closes short.
                    if (stall != null && stall.WaitOne(20000)) resp.OutputStream.Write(zip, first, zip.Length - first);
                    resp.Close();
                }
                catch { }
                listener.Close();
            }) { IsBackground = true }.Start();

            // The listener's prefix is the server root, so it answers this path like any other
            // path under it.
            UpdateLibrary.UpdateFileAddress_FTP = "http://127.0.0.1:" + port + "/book_files/app/Library.zip";
            // Gives keys 1400 to 1410 of the updater's text table a value each, in the form "text
            // N".
            for (int c = 1400; c <= 1410; c++) Update.Program.laguageIndex[c] = "text " + c;
            Update.Program.SoftwareDirectory = dir;
            Update.Program.SoftwarePath = app;
            return dir;
        }

        private static byte[] MakeZip()
        {
            string src = Path.Combine(Path.GetTempPath(), "updsrc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "readme.txt"), "new");
            byte[] data = new byte[200000];
            // Seed 1 gives the same bytes on every run. Random bytes barely compress, so the first
            // 1000 bytes are only a small part of the zip.
            new Random(1).NextBytes(data);
            File.WriteAllBytes(Path.Combine(src, "sub", "data.bin"), data);
            string zipPath = src + ".zip";
            ZipFile.CreateFromDirectory(src, zipPath);
            byte[] zip = File.ReadAllBytes(zipPath);
            Directory.Delete(src, true);
            File.Delete(zipPath);
            return zip;
        }

        private static void RunUntilClosed(Form form, EventHandler onTick)
        {
            // A Windows Forms timer fires on the UI thread during DoEvents, so onTick may touch
            // controls. A null handler adds nothing.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += onTick;
                timer.Start();
                form.Show();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!form.IsDisposed && DateTime.Now < end) Application.DoEvents();
            }
            // Fails if the form had not closed itself within 60 seconds.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DownloadsWithProgressUnpacksOverFolderAndStartsProgram()
        {
            byte[] zip = MakeZip();
            string dir = MakeProgramFolder(zip, null);
            FrmUpdateFirst form = new FrmUpdateFirst();
            ProgressBar bar = form.Controls.OfType<ProgressBar>().Single();

            RunUntilClosed(form, null);

            // The expected maximum comes from the Content-Length of the full zip, and the value is
            // expected to end at the full length.
            Assert.Equal(zip.Length, bar.Maximum);
            Assert.Equal(zip.Length, bar.Value);
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "readme.txt")));
            Assert.Equal(200000, new FileInfo(Path.Combine(dir, "sub", "data.bin")).Length);
            // The script runs in its own process, so the test waits up to 5 seconds for its file
            // to appear.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "started")); i++) Thread.Sleep(100);
            Assert.True(File.Exists(Path.Combine(dir, "started")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DownloadsWithoutContentLengthAndUnpacks()
        {
            // Without a Content-Length, the body arrives chunked and its end is known only when
            // the connection closes.
            string dir = MakeProgramFolder(MakeZip(), null, false);

            RunUntilClosed(new FrmUpdateFirst(), null);

            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "readme.txt")));
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "started")); i++) Thread.Sleep(100);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CancelAnsweredYesStopsDownloadAndLeavesFolderUntouched()
        {
            ManualResetEvent stall = new ManualResetEvent(false);
            string dir = MakeProgramFolder(MakeZip(), stall);
            FrmUpdateFirst form = new FrmUpdateFirst();
            ProgressBar bar = form.Controls.OfType<ProgressBar>().Single();
            bool asked = false;

            // The user presses Cancel once the download is under way, then Yes in FrmCancel.
            RunUntilClosed(form, (s, e) =>
            {
                // On each tick, an open FrmCancel is answered through its accept button. Otherwise
                // Cancel is pressed once, after the progress bar shows that bytes have arrived.
                Form question = Application.OpenForms.OfType<FrmCancel>().FirstOrDefault();
                if (question != null)
                    ((Button)question.AcceptButton).PerformClick();
                else if (!asked && bar.Value > 0)
                {
                    asked = true;
                    // BeginInvoke queues the click, so it runs from the message loop after this
                    // tick handler has returned, not inside it.
                    form.BeginInvoke(new Action(((Button)form.CancelButton).PerformClick));
                }
            });
            // Releases the held server thread after the form has closed, so the thread can finish
            // and close its listener.
            stall.Set();

            Assert.True(asked);
            // Only the two original entries may remain, with no started file and no sub folder.
            Assert.Equal(new[] { "app.sh", "readme.txt" }, Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "readme.txt")));
            Directory.Delete(dir, true);
        }
    }
}
