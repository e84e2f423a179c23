using System;
using System.Collections.Generic;
using System.IO;

namespace Alvobex
{
    /// <summary>
    /// One section of a book. It keeps the HTML, the rendered RTF, the plain text and a text
    /// prepared for searches that ignore case, with sub-sections in Indexes.
    /// </summary>
    [Serializable]
    public class BookIndex : ColoringSelectionClass
    {
        /// <summary>
        /// Only Indexes is initialised, and the text fields stay null until set.
        /// </summary>
        public BookIndex()
        {
            Indexes = new List<BookIndex>();
        }

        /// <summary>
        /// سازنده اصلی کلاس
        /// </summary>
        /// <param name="id">شماره شناسه فصل</param>
        /// <param name="indexName">عنوان فصل</param>
        /// <param name="indexHtmlContent">محتوای فصل</param>
        /// <param name="startIndex">شماره شروع فصل در کتاب</param>
        public BookIndex(string id, string indexName, string indexHtmlContent, int startIndex)
        {
            Indexes = new List<BookIndex>();
            IndexID = id;
            IndexName = indexName;
            IndexHtmlContent = indexHtmlContent;

            // Rendering is done once at construction so that display and search reuse the stored
            // RTF and text.
            HtmlToRTF htmlToRTF = new HtmlToRTF();
            HtmlToRTF.TextRenderResult renderResult = htmlToRTF.GetRtfAndText(indexHtmlContent);
            RTFText = renderResult.RTF;
            MatchCaseText = renderResult.Text;
            Index_StartIndex = startIndex;
            NoMatchCaseText = Tools.Get_No_MatchCaseText(renderResult.Text);
        }


        /// <summary>
        /// شماره شناسایی فصل
        /// </summary>
        public string IndexID { get; set; }

        /// <summary>
        /// نام فصل
        /// </summary>
        public string IndexName { get; set; }

        /// <summary>
        /// کد اچ تی ام ال این فصل
        /// </summary>
        public string IndexHtmlContent { get; set; }

        public string RTFText { get; set; }

        /// <summary>
        /// شماره شروع فصل در کل کتاب
        /// </summary>
        public int Index_StartIndex { get; set; }

        public string NoMatchCaseText { get; set; }
        public string MatchCaseText { get; set; }




        /// <summary>
        /// دسته های هر یک از فصل یک کتاب
        /// </summary>
        public List<BookIndex> Indexes { get; set; }


        //************************************
        // عملگر جستجو
        //                      >>   STARTS
        //************************************
        public static void SearchInParagraph(BookIndex bookIndex)
        {
            StringReader stringReader = new StringReader(Search.CurrentSearch .MATCH_CASE_FLAG? bookIndex.MatchCaseText : bookIndex.NoMatchCaseText);
            // Positions passed to the search are Index_StartIndex + 1 based. Each line advances
            // the position by its length plus one for the line break that ReadLine strips, with
            // "\r\n" counted as one. For example, start 100 with lines "ab" and "cde" gives 101
            // and 104. The advance uses line after the by-ref call, so a search function that
            // changes its length shifts later positions.
            int lineStartIndex = bookIndex.Index_StartIndex + 1;
            string line = stringReader.ReadLine();
            while (line != null)
            {
                Search.CurrentSearch.SelectedSearchFunction(ref line, lineStartIndex);
                lineStartIndex += line.Length + 1;
                line = stringReader.ReadLine();
            }
        }
        //************************************
        // عملگر جستجو
        //                      >>   ENDS
        //************************************
    }
}
