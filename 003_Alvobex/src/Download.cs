/*
 * Fetches book files over HTTP. DownloadBookFile stores the request, then starts a background
 * thread that only begins WebClient.DownloadDataAsync; the completion handler then checks the
 * reply, saves it and raises the complete or fail event. A PDF reply is written as-is to the book
 * folder, while any other version is decoded as UTF-8 JSON, cleaned and saved through BookText.
 * Cancel sets CANCEL_FLAG, which both the save path and the failure reports check. GetFile is a
 * separate blocking download into memory that can drive a ProgressBar from any thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Text;
using Microsoft.CSharp;
using System.Data.OleDb;
using System.Data;

namespace Alvobex
{
    public class Download
    {
        #region Fields
        private string _urlForDownload;
        private string _book_siteID;
        private BookVersion _bookVersion;
        /// <summary>
        /// Shared between the calling thread and the download callbacks. While it is true, failures
        /// are not reported.
        /// </summary>
        public bool CANCEL_FLAG = false;
        private ProgressBar _progressBar = null;
        private WebClient _webClient;
        private Thread _downloadThread;
        private Book _currentDownloadedBook = null;
        #endregion

        #region Events

        public event DownloadProgressChangedEventHandler OnChangeDownloadProgress;
        public event OnCompleteDownload OnCompleteDownloadOperation;
        public event OnFailDownloadOperation OnFaildDownloadOperation;
        #endregion

        #region Download File

        public void DownloadBookFile(string url,Book book, BookVersion bookVersion)
        {
            Time.TimeWithServer();
            // Reset here, not in the thread, so a Cancel right after this call is kept.
            CANCEL_FLAG = false;
            _currentDownloadedBook = book;
            _urlForDownload = url;
            _book_siteID = book.Book_SiteID;
            _bookVersion = bookVersion;
            // This thread ends right after it starts the asynchronous download. The WebClient
            // raises the progress and completion events later.
            _downloadThread = new Thread(DownloadBookFile_Thread);
            _downloadThread.IsBackground = true;
            _downloadThread.Start();
        }

        public void DownloadBookFile_Thread()
        {
            try
            {
                _webClient = new WebClient();
                // The current handler list of OnChangeDownloadProgress is copied into the
                // WebClient here. Handlers added after this point get no progress for this
                // download.
                _webClient.DownloadProgressChanged += OnChangeDownloadProgress;
                _webClient.DownloadDataCompleted += webClient_DownloadDataCompleted;
                _webClient.DownloadDataAsync(new Uri(_urlForDownload));
            }
            catch
            {
                // Failure is reported, and the client is cleaned up, only when no cancel is set
                // and someone has subscribed.
                if (!CANCEL_FLAG)
                    if (OnFaildDownloadOperation != null)
                    {
                        OnFaildDownloadOperation();
                        try
                        {
                            _webClient.CancelAsync();
                            _webClient.Dispose();
                        }
                        catch { }
                    }
            }
        }

        void webClient_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                // A reply with no error but fewer than 2048 bytes counts as a failure. For
                // example, a 500-byte body raises the fail event and nothing is saved. The finally
                // block still disposes the client.
                if (e.Error == null && e.Result != null && e.Result.Length < 2048)
                {
                    if (OnFaildDownloadOperation != null)
                        OnFaildDownloadOperation();
                    return;
                }

                Thread.Sleep(500);
                // A cancel during the wait leaves the book unsaved, as a cancel before the end does.
                if (CANCEL_FLAG)
                    return;

                // When the download failed or was cancelled, reading e.Result throws, which sends
                // control to the catch block. An empty result is turned into a failure the same
                // way.
                if (e.Result.Length == 0)
                    throw new FaildDownloadOperationException();

                if (_bookVersion == BookVersion.Pdf)
                {
                    // The file is named by the book's SiteID with no extension, and an existing
                    // file of that name is replaced.
                    string filePath = Book.GetBookDirectory() + _book_siteID;
                    if (File.Exists(filePath)) File.Delete(filePath);
                    FileStream flStrm = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                    flStrm.Write(e.Result, 0, e.Result.Length);
                    flStrm.Close();
                }
                else
                {
                    // The non-PDF path: the bytes are decoded as UTF-8 text and cleaned by the two
                    // Tools calls before JSON parsing. The parsed JsonBooks object is then turned
                    // into a BookText for the current book and saved.
                    string newResProg = Encoding.UTF8.GetString(e.Result);
                    newResProg = Tools.EliminateHtmlEntities(newResProg);
                    newResProg = Tools.FixErab(newResProg);
                    JsonBooks bookObj = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonBooks>(newResProg);
                    BookText book = BookText.GetBookText(_currentDownloadedBook, bookObj);
                    book.SaveBook();
                }
                if (OnCompleteDownloadOperation != null)
                    OnCompleteDownloadOperation();
            }
            catch
            {
                if (!CANCEL_FLAG)
                    if (OnFaildDownloadOperation != null)
                    {
                        OnFaildDownloadOperation();
                    }
            }
            finally
            {
                // Runs after every outcome, including the early returns above, so the client is
                // always disposed once the completion handler runs.
                _webClient.CancelAsync();
                _webClient.Dispose();
            }
        }

        public void Cancel()
        {
            try
            {
                // The flag is set before anything else, so that the completion handler and the
                // catch blocks see the cancel. Any exception, such as no client having been
                // created yet, is ignored.
                CANCEL_FLAG = true;
                _webClient.CancelAsync();
                _webClient.Dispose();
                if (_downloadThread != null)
                    _downloadThread.Abort();
            }
            catch { }
        }
        #endregion

        #region Get File

        /// <summary>
        /// Blocks until the whole reply has been read into memory. When prgsBar is given, the bar's
        /// maximum is set to the Content-Length and its value follows the bytes read so far.
        /// </summary>
        public byte[] GetFile(string fileAddress, ProgressBar prgsBar = null)
        {
            CANCEL_FLAG = false;
            _progressBar = prgsBar;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fileAddress);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            long totalBytes = 0;



            long totalDownloadSize = 0;
            totalDownloadSize = response.ContentLength;
            // A reply without a length (-1) gives the bar no maximum, so it is left as it is.
            if (totalDownloadSize < 0) prgsBar = null;

            int bytesSize = 0;
            MemoryStream ms = new MemoryStream();
            Stream reader = response.GetResponseStream();
            byte[] downBuffer = new byte[65535];

            if (prgsBar != null)
                SetProgressBarMaximum((int)totalDownloadSize);

            int progressCount = 0;
            do
            {

                // The cancel flag is checked once before each read. If set, the streams and the
                // request are closed and CancelDownloadException is thrown.
                if (CANCEL_FLAG)
                {
                    reader.Close();
                    reader.Dispose();
                    ms.Close();
                    request.Abort();
                    response.Close();
                    throw new CancelDownloadException();
                }

                // A failed read closes the response, freeing the connection, before the error goes on.
                try { bytesSize = reader.Read(downBuffer, 0, 65535); }
                catch { response.Close(); throw; }
                totalBytes += bytesSize;
                ms.Write(downBuffer, 0, bytesSize);

                if (prgsBar != null)
                {
                    progressCount += bytesSize;
                    UpdateProgressBar(progressCount);
                }

                // After each chunk the loop pauses half a second, and DoEvents lets a caller on
                // the UI thread keep handling input, such as a cancel click. The loop ends when
                // Read returns 0.
                Thread.Sleep(500);
                Application.DoEvents();
            }
            while (bytesSize != 0);

            reader.Close();
            reader.Dispose();
            request.Abort();
            response.Close();

            return ms.ToArray();
        }

        private delegate void PrgsFunc(int x);
        /// <summary>
        /// When called from a thread other than the bar's owner, this calls itself again on the UI
        /// thread through Invoke and returns. The same pattern is used in UpdateProgressBar.
        /// </summary>
        private void SetProgressBarMaximum(int maximumValue)
        {
            if (_progressBar.InvokeRequired)
            {
                _progressBar.Invoke(new PrgsFunc(SetProgressBarMaximum), maximumValue);
                return;
            }
            _progressBar.Maximum = maximumValue;
        }
        private void UpdateProgressBar(int value)
        {
            if (_progressBar.InvokeRequired)
            { _progressBar.Invoke(new PrgsFunc(UpdateProgressBar), value); return; }
            _progressBar.Value = value;
        }

        #endregion
        private delegate void Delegate_SetProgressValue(ProgressBar prgsBar, int value);
        private delegate void Delegate_SetProgressMaxValue(ProgressBar prgsBar, long fileLenght);

        public delegate void OnCompleteDownload();
        public delegate void OnFailDownloadOperation();
    }


    /// <summary>
    /// Thrown by GetFile when CANCEL_FLAG is found set between reads.
    /// </summary>
    public class CancelDownloadException : Exception
    {
        public CancelDownloadException() { }
    }

    public class FaildDownloadOperationException : Exception
    {
        public FaildDownloadOperationException() { }
    }
}
