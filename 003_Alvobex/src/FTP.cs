/*
 * Downloads a file from an FTP server into a byte array in passive mode, reading 65535-byte chunks
 * with a half-second pause after each. The optional progress bar gets its maximum from a second
 * SIZE request made by GetFileSize, and its value from the running byte count. Both bar updates
 * are sent to the UI thread when needed. Setting CancelFlag stops the loop before the next read
 * and throws CancelDownloadException.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace Alvobex
{
    public class FTP
    {
        FtpWebRequest request;
        FtpWebResponse response;

        /// <summary>
        /// Read before each chunk. It can be set from another thread, or from a UI handler that
        /// runs during DoEvents.
        /// </summary>
        public bool CancelFlag = false;
        ProgressBar prgs = null;


        public byte[] GetFile(string fileAddress, ProgressBar prgsBar = null)
        {
            CancelFlag = false;
            prgs = prgsBar;
            FtpWebRequest fwrq = (FtpWebRequest)WebRequest.Create(fileAddress);
            fwrq.Method = WebRequestMethods.Ftp.DownloadFile;
            fwrq.UsePassive = true;
            FtpWebResponse fties = (FtpWebResponse)fwrq.GetResponse();
            long totalBytes = 0;
            //get file size from ftp server
            long totalDownloadSize = 0;
            totalDownloadSize = fties.ContentLength;
            int bytesSize = 0;
            MemoryStream msStreemer = new MemoryStream();
            Stream strRead = fties.GetResponseStream();
            byte[] downBuffer = new byte[65535];
            if (prgsBar != null)
                SetProgressBarMaximum(GetFileSize(fileAddress));
            int progressCount = 0;
            do
            {
                if (CancelFlag)
                {
                    strRead.Close();
                    strRead.Dispose();
                    msStreemer.Close();
                    fwrq.Abort();
                    fties.Close();
                    throw new CancelDownloadException();
                }

                // A failed read closes the response, freeing the connection, before the error goes on.
                try { bytesSize = strRead.Read(downBuffer, 0, 65535); }
                catch { fties.Close(); throw; }
                totalBytes += bytesSize;
                msStreemer.Write(downBuffer, 0, bytesSize);
                if (prgsBar != null)
                {
                    progressCount += bytesSize;
                    UpdateProgressBar(progressCount);
                }
                // The half-second pause and DoEvents keep a UI-thread caller responsive. The loop
                // stops when Read returns 0.
                Thread.Sleep(500);
                Application.DoEvents();
            }
            while (bytesSize != 0);
            strRead.Close();
            strRead.Dispose();
            fwrq.Abort();
            fties.Close();
            return msStreemer.ToArray();
        }
        private delegate void PrgsFunc(int x);
        private void SetProgressBarMaximum(int maximumValue)
        {
            if (prgs.InvokeRequired)
            {
                prgs.Invoke(new PrgsFunc(SetProgressBarMaximum), maximumValue);
                return;
            }
            prgs.Maximum = maximumValue;
        }
        private void UpdateProgressBar(int value)
        {
            if (prgs.InvokeRequired)
            {
                prgs.Invoke(new PrgsFunc(UpdateProgressBar), value);
                return;
            }
            // The bar is switched to Blocks style on every update, so a bar left in another style
            // shows the real value.
            prgs.Style = ProgressBarStyle.Blocks;
            prgs.Value = value;
        }
        /// <summary>
        /// Sends an FTP SIZE request. The response is closed first, while ContentLength keeps the
        /// size it already holds, and the size is then cast to int.
        /// </summary>
        public int GetFileSize(string fileAddressOnFTP)
        {
            try
            {
                request = (FtpWebRequest)WebRequest.Create(fileAddressOnFTP);
                request.UsePassive = true;
                request.Method = WebRequestMethods.Ftp.GetFileSize;
                response = (FtpWebResponse)request.GetResponse();
                response.Close();
                return (int)response.ContentLength;
            }
            catch (WebException)
            {
                if (response != null)
                    response.Close();
                // A WebException is replaced by a plain Exception whose message is the localized
                // text for code 1115. Other exception types pass through unchanged.
                throw new Exception(Languages.GetTextByCode(1115));
            }
        }
    }
}
