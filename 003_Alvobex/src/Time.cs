using System;
using System.Net;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Newtonsoft.Json;


namespace Alvobex
{
    /// <summary>
    /// Holds a clock value taken from the web server. Until the first successful reply, it is the
    /// local time at startup.
    /// </summary>
    public class Time
    {
        /// <summary>
        /// offline time when program started or Getting time from server (online time)
        /// </summary>
        public static DateTime _currentServerDateTime = DateTime.Now;


        /// <summary>
        /// current time; used log sessions
        /// </summary>
        public static DateTime CurrentServerDateTime
        {
            get { return Time._currentServerDateTime; }
            set { Time._currentServerDateTime = value; }
        }

        /// <summary>
        /// this function requests time from server and when it gets it: stores it
        /// in CurrentServerDateTime
        /// </summary>
        public static void TimeWithServer()
        {
            // when getting time from server successfully
            if (_getTimeFromServerSuccessfully)
                return;

            // Only the request setup is guarded here. Download errors surface later, in the
            // completed handler.
            try
            {
                WebClient client = new WebClient();
                client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(webClient_DownloadStringCompleted);
                client.DownloadStringAsync(new Uri(UrlAddress.TimeServer()));
            }
            catch
            {
                CurrentServerDateTime = DateTime.Now;
            }
        }
        
        // added 2013/2/8 : get time from server
        private static void webClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // e.Result throws when the download failed. The catch then leaves the time unchanged
            // and the success flag false, so a later TimeWithServer call tries again.
            try
            {
                string jsonResult = Convert.ToString(e.Result);

                StringReader sr = new StringReader(jsonResult);
                JsonSerializer serial = new JsonSerializer();
                object resultObject = serial.Deserialize(sr, typeof(JsonDateTime));

                // Two requests may be under way (the start and a download); only the first answer
                // starts the clock, which keeps running from then on.
                if (resultObject != null && !_getTimeFromServerSuccessfully)
                {
                    CurrentServerDateTime = Convert.ToDateTime((resultObject as JsonDateTime).Date);
                    StartAsyncTimeWithServer();
                    _getTimeFromServerSuccessfully = true;
                }
            }
            catch
            {
                // when error occured: no thing
            }
        }

        private static void StartAsyncTimeWithServer()
        {
            Thread thread = new Thread(AsyncTimeWithServerThread);
            // A background thread, so it never keeps the application running.
            thread.IsBackground = true;
            thread.Start();
        }

        static bool _getTimeFromServerSuccessfully = false;
        private static void AsyncTimeWithServerThread()
        {
            while (true)
            {
                Thread.Sleep(1000);
                Time.CurrentServerDateTime = Time.CurrentServerDateTime.AddSeconds(1);
            }
        }
    }
}
