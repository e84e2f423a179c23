using System;
using System.Collections.Generic;

namespace Alvobex
{
    /// <summary>
    /// Reply of the book update list ("updates") and of a book's text ("indexs"). Property names
    /// follow the JSON keys; Newtonsoft matches them without regard to case.
    /// </summary>
    public class JsonBooks
    {
        public JsonBooks()
        {
            updates = new List<JsonBook_BasicInformations>();
            indexs = new List<JsonBookIndexInformations>();
        }

        public List<JsonBook_BasicInformations> updates { get; set; }
        public List<JsonBookIndexInformations> indexs { get; set; }
    }

    /// <summary>
    /// One book of the update list, as the site sends it. Dates are text such as
    /// "2014-06-16T10:30:00"; Chapters is the XML of the book's index (root "indexs").
    /// </summary>
    public class JsonBook_BasicInformations
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Author_ID { get; set; }
        public string Translator_ID { get; set; }
        public DateTime RegisterInSite_Date { get; set; }
        public DateTime Update_Date { get; set; }
        public string PageCount { get; set; }
        public string Language { get; set; }
        public string DownloadLink_PDF { get; set; }
        public string DownloadLink_Image { get; set; }
        public string Categories { get; set; }
        public string Subject_ID { get; set; }
        public string AtomicSubject_ID { get; set; }
        public string Abstract { get; set; }
        public string Consideration { get; set; }
        public string Chapters { get; set; }
        public bool IsActive { get; set; }
        public bool TextAvailableOnSite { get; set; }
    }

    /// <summary>
    /// A section of a book's text: its id, title, HTML content and the chapters under it.
    /// </summary>
    public class JsonBookIndexInformations
    {
        public JsonBookIndexInformations()
        {
            chapters = new List<JsonBookChapterInformation>();
        }

        public string iid { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public List<JsonBookChapterInformation> chapters { get; set; }
    }

    /// <summary>
    /// A chapter inside a section: its id, title and HTML content.
    /// </summary>
    public class JsonBookChapterInformation
    {
        public string cid { get; set; }
        public string title { get; set; }
        public string content { get; set; }
    }

    /// <summary>
    /// Reply of the server time address; Date is text that Convert.ToDateTime accepts.
    /// </summary>
    public class JsonDateTime
    {
        public string Date { get; set; }
    }
}
