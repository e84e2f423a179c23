/*
 * Pulls changed books, authors, translators and categories from the server and stores them
 * locally. Each pass starts from the newest update date already saved, converted to a Unix
 * timestamp. Books and authors are applied in ascending update order, and as they go their
 * downloaded images and names can be shown in optional controls while a progress bar advances. The
 * UI helpers marshal calls to the control's thread, so a pass can run on a worker thread. The
 * book, author and translator passes catch and skip per-item failures, while a category failure
 * propagates.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Drawing;
using System.Net;
using System.IO;
using System.Data;

namespace Alvobex
{

    public class UpdateData
    {
        #region Private Variables
        /// <summary>
        /// Shared static state; the translator pass empties _newTranslators each time it starts.
        /// </summary>
        public static List<Translator> _newTranslators=new List<Translator>();
        public static List<Category> _newCategories=new List<Category>();
        /// <summary>
        /// These delegate types let each UI helper call itself again through Control.Invoke with
        /// the same arguments.
        /// </summary>
        private delegate void Delegate_SetProgressMaxValue(ProgressBar prgs,int max);
        private delegate void Delegate_UpdateProgressValue(ProgressBar prgs,ThreadStart onChangeProgress=null);
        private delegate void Delegate_ShowPictureOfSavedEntity(PictureBox picBox,Image img);
        private delegate void Delegate_ShowNameOfSavedEntity(Label lblName,string text);
        #endregion

        #region Methods
          
        #region Update Books

        /// <summary>
        /// A book whose site ID is not among the locally stored ones is saved as a new row; a known
        /// one takes the else branch. Either way its image is downloaded and shown with its name.
        /// The bar moves one step per book, so it ends exactly at the count set before the loop.
        /// </summary>
        public static void UpdateBookList(VoidFunction onSuccessFunc, ProgressBar prgs, ThreadStart onChangeProgress, PictureBox picBox, Label lblBookName)
        {
            List<int> listSiteID = GetSortedListOfBookSiteID();

            DateTime maxUpdate_Date = Book.GetMaxBookUpdateDate();
            string unixTimeStamp = Tools.GetUnixTimeStamp(maxUpdate_Date).ToString();
            List<Book> list = JSONMisatix.GetUpdatedBooks(unixTimeStamp);
            // Ascending by Update_Date, so a book with an earlier update is written before one
            // with a later update.
            list.Sort((b1, b2) =>
            {
                if (b1.Update_Date == b2.Update_Date) return 0;
                else if (b1.Update_Date > b2.Update_Date) return 1;
                else return -1;
            });
            int i = 1;
            if (prgs != null)
                SetProgressMaxValue(prgs, list.Count);

            foreach (Book book in list)
            {
                // This conversion sits outside both try blocks, so a site ID that cannot be
                // converted to int ends the whole pass instead of skipping one book.
                if (!listSiteID.Contains(Convert.ToInt32(book.Book_SiteID)))
                {
                    book.IsNew = true;
                    try
                    {
                        // If Save throws, the image download and the display are skipped, the
                        // exception is swallowed and the progress step below still runs.
                        book.Save();
                        Image img=DownloadAndSaveBookImage(book);
                        if(picBox!=null)
                            ShowPictureOfSavedEntity(picBox, img);
                        if (lblBookName != null)
                            ShowNameOfSavedBook(lblBookName,book.BookName);
                    }
                    catch (Exception)
                    {

                    }
                    i++;
                }

                else
                {
                    // Books already stored locally keep their row. Their changed columns are
                    // written with the server's update date, which the next update starts from,
                    // and their image is downloaded again.
                    try
                    {
                        Book.UpdateBookUpdateDate(book);
                        Image img = DownloadAndSaveBookImage(book);
                        if (picBox != null)
                            ShowPictureOfSavedEntity(picBox, img);
                        if (lblBookName != null)
                            ShowNameOfSavedBook(lblBookName, book.BookName);
                    }
                    catch
                    {

                    }
                }
                if (prgs != null)
                    UpdateProgressValue(prgs, onChangeProgress);
            }
            // The callback receives "Books" only after every book has been handled.
            if (onSuccessFunc != null)
                onSuccessFunc("Books");
        }
        /// <summary>
        /// Collects the Book_SiteID of every row in the cached book table, in ascending order.
        /// </summary>
        private static List<int> GetSortedListOfBookSiteID()
        {
            List<int> result = new List<int>(Data.BookDataTable.Rows.Count);
            foreach (DataRow dr in Data.BookDataTable.Rows)
            {
                result.Add(Convert.ToInt32(dr["Book_SiteID"]));
            }
            result.Sort();
            return result;
        }
        private static void SetProgressMaxValue(ProgressBar prgs,int max)
        {
            // Off the UI thread, Invoke re-enters this method on the control's thread and blocks
            // until it returns. There InvokeRequired is false, so the else branch runs.
            if (prgs.InvokeRequired)
            {
                prgs.Invoke(new Delegate_SetProgressMaxValue(SetProgressMaxValue), prgs, max);
            }
            else
            {
                // Each pass restarts the bar at zero, with a maximum equal to the number of items
                // it will process.
                prgs.Value = 0;
                prgs.Maximum = max;
            }
        }
        private static void UpdateProgressValue(ProgressBar prgs,ThreadStart onChangeProgress=null)
        {
            // Checks the parent's thread rather than the bar's own, so the bar must have a parent
            // when this is called.
            if (prgs.Parent.InvokeRequired)
            {
                prgs.Parent.Invoke(new Delegate_UpdateProgressValue(UpdateProgressValue), prgs,onChangeProgress);
            }
            else
            {
                // Runs once per processed item; onChangeProgress is called on the UI thread after
                // each step.
                prgs.Value++;
                if (onChangeProgress != null)
                    onChangeProgress();
            }
        }
        private static void ShowPictureOfSavedEntity(PictureBox picBox,Image img)
        {
            if (picBox.InvokeRequired)
            {
                picBox.Invoke(new Delegate_ShowPictureOfSavedEntity(ShowPictureOfSavedEntity), picBox, img);
            }
            else
            {
                picBox.Image = img;
            }
        }
        /// <summary>
        /// Also used for author names; it only sets the label text on the control's thread.
        /// </summary>
        private static void ShowNameOfSavedBook(Label lblName,string text)
        {
            if (lblName.InvokeRequired)
            {
                lblName.Invoke(new Delegate_ShowNameOfSavedEntity(ShowNameOfSavedBook), lblName, text);
            }
            else
            {
                lblName.Text = text;
            }
        }
        #endregion

        #region Update Authors
        /// <summary>
        /// Each author from the server replaces its local copy: it is deleted by site ID, saved
        /// again, and then its image and name are shown. Unlike in the book pass, the progress step
        /// is inside the try, so an author whose processing throws does not advance the bar. This
        /// pass takes no completion callback.
        /// </summary>
        public static void UpdateAuthorList(ProgressBar prgs, ThreadStart onChangeProgress, PictureBox picBox, Label lblAuthorName)
        {
            DateTime maxUpdate_Date = Author.GetAuthorLastUpdate_Date();
            string unixTimeStamp = Tools.GetUnixTimeStamp(maxUpdate_Date).ToString();
            List<Author> list = JSONMisatix.GetUpdatedAuthors(unixTimeStamp);
            list.Sort((au1, au2) =>
            {
                if (au1.Update_Date == au2.Update_Date) return 0;
                else if (au1.Update_Date > au2.Update_Date) return 1;
                else return -1;
            });
            if (prgs != null)
                SetProgressMaxValue(prgs, list.Count);
            foreach (Author author in list)
            {
                try
                {

                        Author.DeleteAuthorByID(author.Author_SiteID);
                        author.Save();
                        Image img=DownloadAndSaveAuthorImage(author);
                        if(picBox!=null)
                            ShowPictureOfSavedEntity(picBox, img);
                        if (lblAuthorName != null)
                            ShowNameOfSavedBook(lblAuthorName, author.AuthorName);
                        if (prgs != null)
                            UpdateProgressValue(prgs, onChangeProgress);


                }
                catch (Exception ex)
                {

                }
            }


        }
        #endregion

        #region Update Translators
        /// <summary>
        /// Fetches translators changed since the newest local update date and saves them. The
        /// callback runs only if that completes, and any exception is rethrown to the caller.
        /// </summary>
        public static void UpdateTranslatorList(VoidFunction onSuccessFunc=null)
        {
            try
            {
                DateTime maxUpdate_Date = Translator.GetMaxTranslatorUpdateDate();
                string unixTimeStamp = Tools.GetUnixTimeStamp(maxUpdate_Date).ToString();
                UpdateAndSaveTranslatorList(unixTimeStamp);
                if (onSuccessFunc != null)
                    onSuccessFunc("Translators");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private static void UpdateAndSaveTranslatorList(string unixTimeStamp)
        {
            _newTranslators.Clear();
            List<Translator> list = JSONMisatix.GetUpdatedTranslators(unixTimeStamp);
            foreach (Translator translator in list)
            {
                try
                {
                        // Save deletes any stored row with the same site ID before inserting, so
                        // an updated translator replaces its old row. A translator that fails to
                        // save is skipped.
                        translator.Save();
                }
                catch
                {

                }
            }
        }
        #endregion

        #region Update Categories
        public static void UpdateCategorieList(VoidFunction onSuccessFunc = null)
        {
            // The call has no arguments, so it binds to the private parameterless overload and not
            // back to this one, because C# prefers a candidate that needs no default arguments.
            UpdateCategorieList();
            if (onSuccessFunc != null)
                onSuccessFunc("Categories");
        }
        /// <summary>
        /// Categories are written in server order with no per-item catch, so the first failure
        /// stops the pass and the caller's callback is never reached.
        /// </summary>
        private static void UpdateCategorieList()
        {
            DateTime maxUpdate_Date = Category.GetMaxCategorieUpdateDate();
            string unixTimeStamp = Tools.GetUnixTimeStamp(maxUpdate_Date).ToString();
            List<Category> list = JSONMisatix.GetUpdatedCategories(unixTimeStamp);

            foreach (Category cat in list)
            {
                    cat.DeleteCurrentVersion();
                    cat.Save();
            }
        }
        #endregion

        #region Download Book And Author Image
        /// <summary>
        /// Appends the book's DownloadLink_Image to the site address, downloads the image, stores
        /// it under the book's site ID and returns it. Any failure yields null, which the callers
        /// then assign to the picture box.
        /// </summary>
        public static Image DownloadAndSaveBookImage(Book book)
        {
            try
            {
                string bookSiteID = book.Book_SiteID.ToString();
                string img = UrlAddress.WebSiteAddress() + book.DownloadLink_Image;
                if (img != null)
                {
                    Image image = ImageOnWeb.GetImageFromWeb(img);
                    ImageOnWeb.SaveBookImage(image, bookSiteID);
                    return image;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Works like the book version, except that the URL comes from
        /// UrlAddress.AuthorImageAddress and a null URL returns null without a download.
        /// </summary>
        public static Image DownloadAndSaveAuthorImage(Author author)
        {
            try
            {
                string authorSiteID = author.Author_SiteID;
                string img = UrlAddress.AuthorImageAddress(author.ImageLink);
                if (img != null)
                {
                    Image image = ImageOnWeb.GetImageFromWeb(img);
                    ImageOnWeb.SaveAuthorImage(image, authorSiteID);
                    return image;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Reads the response in 1024-byte chunks until Read returns 0, sleeping 50 ms and pumping
        /// pending window messages after each chunk. An empty body throws instead of returning an
        /// empty array.
        /// </summary>
        private static byte[] GetAuthorImage(string imageAddress)
        {
            HttpWebRequest wrGETURL;
            wrGETURL = WebRequest.Create(imageAddress) as HttpWebRequest;
            HttpWebResponse response = wrGETURL.GetResponse() as HttpWebResponse;
            Stream myStream = response.GetResponseStream();
            int bytesRead = 0;
            Byte[] readBytes = new Byte[1024];
            MemoryStream memoryStream = new MemoryStream();
            do
            {
                bytesRead = myStream.Read(readBytes, 0, 1024);

                memoryStream.Write(readBytes, 0, bytesRead);
                Thread.Sleep(50);
                Application.DoEvents();
            } while (bytesRead > 0);
            if (memoryStream.ToArray().Length != 0)
            {
                return memoryStream.ToArray();
            }
            else
                throw new Exception();
        }
        #endregion

        #region Obsolete Books
        private static List<Book> _allObsoleteBooks=new List<Book>();
        public static List<Book> AllObsoleteBooks
        {
            get
            {
                return _allObsoleteBooks;
            }
            // Assigning the list also notifies any open book list forms, so setting this property
            // is how a new obsolete list reaches the UI.
            set
            {
                _allObsoleteBooks = value;
                ShowOsoleteBookNotification();
            }
        }
        private static void ShowOsoleteBookNotification()
        {
            // Each open FrmBookList runs AddObsoleteBooksToList on its own thread through a
            // blocking Invoke.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmBookList)
                {
                    frm.Invoke(new ThreadStart((frm as FrmBookList).AddObsoleteBooksToList));
                }
            }
        }
        /// <summary>
        /// The callback fires before the result is stored and pushed to the forms.
        /// </summary>
        public static List<Book> GetObsoleteBooks(VoidFunction onSuccessFunc = null)
        {
            List<Book> result = GetObsoleteBooksFromWeb();
            if (onSuccessFunc != null)
                onSuccessFunc("Books");
            AllObsoleteBooks = result;
            return result;
        }
        private static List<Book> GetObsoleteBooksFromWeb()
        {
            List<Book> result = new List<Book>();
            foreach (DataRow dr in Data.BookDataTable.Rows)
            {
            }
            return result;
        }
        #endregion

        #endregion
    }
}
