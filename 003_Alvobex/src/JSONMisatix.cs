using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Alvobex
{
    /// <summary>
    /// Fetches the lists of the site (books, authors, translators, categories, news) and turns
    /// them into the program's objects. A network failure reaches the caller; a reply without a
    /// list gives an empty list, never null.
    /// </summary>
    public static class JSONMisatix
    {
        /// <summary>
        /// Books updated since the given Unix time. Reply: {"updates":[JsonBook_BasicInformations, ...]}.
        /// </summary>
        public static List<Book> GetUpdatedBooks(string unix)
        {
            List<Book> result = new List<Book>();
            JsonBooks reply = JsonConvert.DeserializeObject<JsonBooks>(DownloadText(UrlAddress.BookUpdate(unix)));
            if (reply == null || reply.updates == null)
                return result;
            foreach (JsonBook_BasicInformations item in reply.updates)
            {
                Book book = new Book();
                book.Book_SiteID = item.ID;
                book.BookName = item.Name;
                book.Author_ID = item.Author_ID;
                book.Translator_ID = item.Translator_ID;
                book.RegisterInSite_Date = item.RegisterInSite_Date;
                book.Update_Date = item.Update_Date;
                book.PageCount = item.PageCount;
                book.Language = item.Language;
                book.DownloadLink_PDF = item.DownloadLink_PDF;
                book.DownloadLink_Image = item.DownloadLink_Image;
                book.Categories = item.Categories;
                book.Subject_ID = item.Subject_ID;
                book.AtomicSubject_ID = item.AtomicSubject_ID;
                book.Abstract = item.Abstract;
                book.Consideration = item.Consideration;
                book.Chapters = item.Chapters;
                book.IsActive = item.IsActive;
                book.TextAvailableOnSite = item.TextAvailableOnSite;
                result.Add(book);
            }
            return result;
        }

        /// <summary>
        /// Authors updated since the given Unix time. Reply: a JSON array of Author members.
        /// AuthorName is set to the name in the program's current language.
        /// </summary>
        public static List<Author> GetUpdatedAuthors(string unix)
        {
            List<Author> result = GetList<Author>(UrlAddress.AuthorsAddress(unix));
            foreach (Author author in result)
            {
                switch (Languages.CurrentLanguage.Abbreviation.ToLower())
                {
                    case "ar": author.AuthorName = author.AuthorName_Ar; break;
                    case "en": author.AuthorName = author.AuthorName_En; break;
                    case "pa": author.AuthorName = author.AuthorName_Pa; break;
                    case "ta": author.AuthorName = author.AuthorName_Ta; break;
                    case "ur": author.AuthorName = author.AuthorName_Ur; break;
                    case "my": author.AuthorName = author.AuthorName_My; break;
                    default: author.AuthorName = author.AuthorName_Fa; break;
                }
            }
            return result;
        }

        /// <summary>
        /// Translators updated since the given Unix time. Reply: a JSON array of Translator members.
        /// </summary>
        public static List<Translator> GetUpdatedTranslators(string unix)
        {
            return GetList<Translator>(UrlAddress.TranslatorsAddress(unix));
        }

        /// <summary>
        /// Categories updated after the given Unix time. Reply: a JSON array of Category members.
        /// </summary>
        public static List<Category> GetUpdatedCategories(string unix)
        {
            return GetList<Category>(UrlAddress.CategoryUpdate(unix));
        }

        /// <summary>
        /// News from the given site id on, in every language. Reply: a JSON array of News members;
        /// ImageAddress is a full address.
        /// </summary>
        public static List<News> GetNewNews(string fromSiteId)
        {
            return GetList<News>(UrlAddress.GetNewNewsAddress(fromSiteId));
        }

        private static List<T> GetList<T>(string url)
        {
            List<T> result = JsonConvert.DeserializeObject<List<T>>(DownloadText(url));
            return result ?? new List<T>();
        }

        private static string DownloadText(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }
    }
}
