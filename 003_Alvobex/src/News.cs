/*
 * Holds one news item and saves it to the local News table. Its image is stored and loaded as a
 * file named by its site ID under Data\NewsImages beside the executable. CheckNewNews asks
 * JSONMisatix for items past the highest known site ID. For each one it inserts the row and
 * fetches and saves the image through ImageOnWeb, then has Data reload the news once. Any failure
 * along the way returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    public class News
    {
        public int News_ID { get; set; }
        public string News_SiteID { get; set; }
        public string Language { get; set; }
        public string Title { get; set; }
        public string ShortBody { get; set; }
        public string Body { get; set; }
        public DateTime NewsDate { get; set; }
        public string ImageAddress { get; set; }
        public Image NewsImage { get; set; }

        public void Save()
        {
            using (OleDbConnection conn = new OleDbConnection(Alvobex.Connection.GetConnectionString()))
            {
                // The command comes without a connection, so it is attached here. Errors propagate
                // to the caller.
                using(OleDbCommand cmd = GetInsertCommand())
                {
               
                    cmd.Connection = conn;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    
                }
            }
        }

        /// <summary>
        /// News_ID and NewsImage are not inserted. OleDb binds by position, so the Add order must
        /// match the VALUES list. The caller owns the returned command and must set its Connection.
        /// </summary>
        public  OleDbCommand GetInsertCommand()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = @"INSERT INTO News (News_SiteID,Lang,Title,ShortBody,Body,NewsDate,ImageAddress)
                                        VALUES (@News_SiteID,@Lang,@Title,@ShortBody,@Body,@NewsDate,@ImageAddress)";
            cmd.Parameters.Add("@News_SiteID", OleDbType.BSTR).Value = this.News_SiteID;
            cmd.Parameters.Add("@Lang", OleDbType.BSTR).Value = this.Language;
            cmd.Parameters.Add("@Title", OleDbType.BSTR).Value = this.Title;
            cmd.Parameters.Add("@ShortBody", OleDbType.BSTR).Value = this.ShortBody;
            cmd.Parameters.Add("@Body", OleDbType.BSTR).Value = this.Body;
            cmd.Parameters.Add("@NewsDate", OleDbType.Date).Value = this.NewsDate;
            cmd.Parameters.Add("@ImageAddress", OleDbType.BSTR).Value = this.ImageAddress;

            return cmd;
        }


        public static string GetNewsImageDirectory()
        {
            string path = Application.StartupPath;
            // Adds a backslash only when one is missing, so "C:\App" and "C:\App\" both become
            // "C:\App\Data\NewsImages\".
            path += path.Substring(path.Length - 1) == "\\" ? "" : "\\";
            path += @"Data\NewsImages\";
            // The folder is created on first use, so both reading and saving images can rely on it
            // existing.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        public static Image GetNewsImage(string news_SiteID)
        {
            try
            {
                // The file name is the site ID with no extension; a missing file or unreadable
                // image gives null.
                string path = GetNewsImageDirectory() + news_SiteID;
                if(File.Exists(path))
                {
                    // Read through System.IO, which takes the "\" path on every platform; the file
                    // is not held open.
                    return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                }
                else
                {
                    return  null;
                }
            }
            catch 
            {
                return null;
            }
        }

        public  static bool CheckNewNews()
        {            
            try
            {
                // Example: a highest stored site ID of 57 sends "58".
                string maxSitId = (Alvobex.Data.MaxNewsSiteID + 1).ToString(); ;
                List<News> newNewses = JSONMisatix.GetNewNews(maxSitId);
                // An empty list returns false without reloading; a null list throws and is caught
                // as false.
                if (newNewses.Count > 0)
                {
                    foreach (News n in newNewses)
                    {
                        n.Save();
                        News.SaveNewsImage(n);
                    }
                    // If any save or image step throws, earlier items stay saved, this reload is
                    // skipped and false is returned.
                    Data.LoadNews();
                    return true;
                }
                
            }
            catch { return false; }
            return false;
        }

        public static void SaveNewsImage(News news)
        {
           Image img = ImageOnWeb.GetImageFromWeb(news.ImageAddress);
           ImageOnWeb.SaveNewsImage(img, news.News_SiteID);
            
        }


    }
}
