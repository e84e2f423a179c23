/*
 * Builds the web service and download addresses by appending fixed paths and query strings to
 * Registery.BaseUrl, which is read on each call, so a later change affects addresses built
 * afterwards. CheckForUrlUpdate replaces that base on a background thread. The thread downloads a
 * file from a fixed address, checks for a fixed byte sequence a set distance from the file's end,
 * and reads the bytes after it, up to a zero byte, as text with a trailing slash. The text is
 * stored only if it parses as an absolute http or https address, and every failure on that path
 * leaves the base unchanged.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Alvobex
{
    class UrlAddress
    {
        // Get Reformated Web URL
        public static string WebSiteAddress()
        {
            // Every builder concatenates onto this value with no separator, so it is expected to
            // end with a slash, as UpdateUrl ensures for any value it stores.
            return Registery.BaseUrl;
        }

        // Get URL For Book Information
        public static string BookInformation(string bookID)
        {
            return WebSiteAddress() + "webservice/book.json?id=" + bookID;
        }

        // Get URL For Book Content
        public static string BookContent(string bookID)
        {
            return WebSiteAddress() + "webservice/contents.json?book=" + bookID;
        }

        // Get URL For Book Update
        public static string BookUpdate(string unixFormateDate)
        {
            // The date is inserted unescaped, exactly as given.
            return WebSiteAddress() + string.Format("api/v2/update.json?first_date={0}&last_date=999999999999", unixFormateDate);
        }


        // Get URL For Authors
        public static string AuthorsAddress(string lastAuthorUpdateDate)
        {
            return WebSiteAddress() + string.Format("api/v2/AuthorsUpdate.json?first_date={0}&last_date=999999999999", lastAuthorUpdateDate);
        }

        // Get URL For Author Image
        public static string AuthorImageAddress(string authorImageFileName)
        {
            return WebSiteAddress() + authorImageFileName;
        }


        // Get URL For Translators
        public static string TranslatorsAddress(string lastUpdateDate)
        {
            return WebSiteAddress() + string.Format("api/v2/TranslatorsUpdate.json?first_date={0}&last_date=9999999999", lastUpdateDate);
        }


        // Get URL For Application Update
        public static string ApplicationUpdateAddress()
        {
            return WebSiteAddress() + "book_files/app/version.txt";
        }


        // Get URL For Download Book
        public static string GetDownloadBookAddress(string bookAddress)
        {
            // Appends the given path to the base as it is, with no separator added.
            bookAddress = WebSiteAddress() + bookAddress;
            return bookAddress;
        }

        // Get URI For NEw News
        public static string GetNewNewsAddress(string lastNewsId)
        {
            string baseAddress = string.Format(WebSiteAddress() + "webservice/news.json?id={0}&limit=all", lastNewsId);
            return baseAddress;
        }

        // added 2013/3/26
        // this function start sub thread for update url
        // when actived get new Url and update Registery.BaseUrl
        public static void CheckForUrlUpdate()
        {
            UpdateUrlThreadStart();
        }

        private static void UpdateUrlThreadStart()
        {
            // The thread is a background one, so it does not keep the process alive, and the
            // caller returns before the base is updated.
            Thread thread = new Thread(UpdateUrl);
            thread.IsBackground = true;
            thread.Start();
        }

        private static void UpdateUrl()
        {
            try
            {
                byte[] resultImage;
                using (WebClient client = new WebClient())
                {
                    // This download blocks the worker thread, and any network error lands in the
                    // outer catch.
                    resultImage = client.DownloadData("https://docs.google.com/uc?authuser=0&id=FILE_ID_PLACEHOLDER&export=download");

                    string newUrl = GetTextFromByteImage(resultImage);
                    Uri newUri;
                    // Only an absolute http or https URI replaces the base. The empty string
                    // GetTextFromByteImage returns on a mismatch fails this check.
                    if (Uri.TryCreate(newUrl, UriKind.Absolute, out newUri)
                        && (newUri.Scheme == Uri.UriSchemeHttp || newUri.Scheme == Uri.UriSchemeHttps))
                    {
                        Registery.BaseUrl = newUrl;
                    }
                }
            }
            catch
            {
                // no thing ;)
            }
        }
        /// <summary>
        /// Expects the fixed byte sequence to start 143 bytes before the end of the data, and
        /// returns an empty string if the data is shorter than that or any byte differs. The bytes
        /// after the sequence, up to a zero byte or the end of the data, become the text.
        /// </summary>
        private static string GetTextFromByteImage(byte[] imageByte)
        {
            byte[] velidCharArray = new byte[] { 
                                                80,40,0,1,2,3,4,5,6,
                                                81,41,0,1,2,3
                                                };

            // first index of velid char array is: lenght  - 143

            int startIndex = imageByte.Length - 143;
            // The sequence is shorter than 143 bytes, so once this guard passes the comparison
            // loop stays inside the array.
            if (startIndex < 0)
                return "";
            foreach (byte velidByte in velidCharArray)
            {
                if (imageByte[startIndex] != velidByte)
                {
                    return "";
                }
                startIndex++;
            }

            string resultText = "";

            while (startIndex < imageByte.Length && imageByte[startIndex] != 0)
            {
                // Each byte maps to the char with the same numeric code, so a multi-byte UTF-8
                // character would come out as several chars.
                resultText += Convert.ToChar(imageByte[startIndex]);
                startIndex++;
            }

            // Ensures a trailing slash, because WebSiteAddress and every builder here concatenate
            // paths directly after the base.
            if (!resultText.EndsWith("/"))
                resultText += "/";

            return resultText;
        }




        public static string CategoryUpdate(string maxUpdateTimestamp)
        {
            return WebSiteAddress() + string.Format("webservice/CategoriesUpdate.json?lastUpdateDate={0}", maxUpdateTimestamp);
        }

        public static string TranslatorUpdate()
        {
            return WebSiteAddress() + "webservice/translators.json?id=1&limit=all";
        }
        /// <summary>
        /// return webservice time server url
        /// </summary>
        /// <returns></returns>
        public static string TimeServer()
        {
            // Time.TimeWithServer downloads this address asynchronously and reads the Date field
            // of the JSON reply.
            return WebSiteAddress() + "api/v2/servertime.json";
        }
        //  Note: this function added 2012/11/17 all url is in one file

    }
}
