/*
 * Downloads an address into memory in 65535-byte chunks, optionally driving a WinForms progress
 * bar, and lets the caller stop it through a public flag. GetFile keeps the bar in a field so the
 * two helpers can marshal updates onto the bar's thread. Between chunks it sleeps and pumps window
 * messages, which gives a Cancel handler on the UI thread the chance to set the flag. The next
 * pass then closes the streams, aborts the request and throws CancelDownloadException.
 */
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace Update
{
    public class FTP
    {
        #region Funcs and Properties

        /// <summary>
        /// Checked before every read; GetFile clears it on entry, so it only takes effect if set
        /// after the call has started.
        /// </summary>
        public bool CancelFlag = false;
        ProgressBar prgs = null;

        public byte[] GetFile(string fileAddress, ProgressBar prgsBar = null)
        {
            CancelFlag = false;

            prgs = prgsBar;

            HttpWebRequest req;
            HttpWebResponse resp;

            // The cast means only http or https addresses work; other schemes create a different
            // request type and throw InvalidCastException.
            req = (HttpWebRequest)System.Net.WebRequest.Create(fileAddress);

            resp = (HttpWebResponse)req.GetResponse();

            long NumBytes = 0;
            long FileSize = 0;
            
            FileSize = resp.ContentLength;

            int bytesread = 0;

            MemoryStream memStream = new MemoryStream();
            Stream readStream = resp.GetResponseStream();

            byte[] buf = new byte[65535];

            // Without a content length (-1) the bar keeps its marquee style.
            if (FileSize < 0) prgsBar = null;
            if (prgsBar != null) SetProgressBarMaximum((int)FileSize);
            int totalBytes = 0;
            do
            {
                if(CancelFlag)
                {
                    readStream.Close();
                    readStream.Dispose();
                    memStream.Close();

                    req.Abort();
                    resp.Close();

                    throw new CancelDownloadException();
                }

                bytesread = readStream.Read(buf, 0, 65535);
                NumBytes += bytesread;

                memStream.Write(buf, 0, bytesread);

                if (prgsBar != null)
                {
                    totalBytes += bytesread;
                    UpdateProgressBar(totalBytes);
                }

                // If every read returns a full 65535 bytes, a 1 MB body takes 17 data reads plus
                // the final empty one, so 18 passes and 9 s of sleep; shorter reads add more
                // passes.
                Thread.Sleep(500);
                Application.DoEvents();

            } while (bytesread != 0);

            readStream.Close();
            readStream.Dispose();

            req.Abort();
            resp.Close();

            return memStream.ToArray();
        }

        private delegate void PrgsFunc(int x);

        private void SetProgressBarMaximum(int maximumValue)
        {
            if (prgs.InvokeRequired)
            {
                prgs.Invoke(new PrgsFunc(SetProgressBarMaximum), new object[] { maximumValue });
            }
            else
            {
                prgs.Maximum = maximumValue;
            }
        }

        private void UpdateProgressBar(int value)
        {
            if(prgs.InvokeRequired)
            {
                prgs.Invoke(new PrgsFunc(UpdateProgressBar), new object[] { value });
            }
            else
            {
                prgs.Style = ProgressBarStyle.Blocks;
                prgs.Value = value;
            }
        }

        #endregion

    }
}
