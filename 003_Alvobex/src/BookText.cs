/*
 * Holds a book's text as a tree of BookIndex nodes, each with its offset in the whole book, and
 * moves it between JSON data, a binary file and searches or RTF output. GetBookText builds the
 * tree from parsed JSON. SaveBook and LoadBook write and read the whole object with
 * BinaryFormatter. LoadBook limits the types it can rebuild through BookTextBinder. SearchWord
 * puts the book's name and ID on the shared Search.CurrentSearch before each node's text is
 * searched, and GetRtf joins every node's RTF behind one header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;
using System.Drawing;

namespace Alvobex
{
    [Serializable()]
    public class BookText : ColoringSelectionClass
    {

        /// <summary>
        /// آیا متن این کتاب خالی است
        /// </summary>
        public bool IsEmpty { get; set; }

        /// <summary>
        /// فصل های این کتاب
        /// </summary>
        public List<BookIndex> BookIndexes { get; set; }

        public string Book_SiteID { get; set; }
        public string BookName { get; set; }

        public BookText()
        {
            BookIndexes = new List<BookIndex>();
            // Default for an object that never received an ID from a book.
            Book_SiteID = "-1";
        }


        /// <summary>
        /// ایجاد متن کتاب از اینترنت
        /// </summary>
        /// <param name="Book">کتاب</param>
        /// <returns>شی متن کتاب</returns>
        public static BookText GetBookText(Book Book, JsonBooks bookInformation)
        {
            try
            {
                BookText book = new BookText();
                book.Book_SiteID = Book.Book_SiteID;
                book.BookName = Book.BookName;
                book.IsEmpty = false;

                // Running character offset across the whole book. An index with 100 characters
                // starts at 0 and its chapters of 40 and 60 start at 100 and 140, so the next
                // index starts at 200.
                int startIndex = 0;

                foreach (JsonBookIndexInformations indx in bookInformation.indexs)
                {
                    BookIndex indexp = new BookIndex(indx.iid, indx.title, indx.content, startIndex);
                    book.BookIndexes.Add(indexp);

                    // The offset advances past the index's own text before its chapters, so the
                    // chapters follow their index in book order.
                    startIndex += indexp.MatchCaseText.Length;
                    foreach (JsonBookChapterInformation chap in indx.chapters)
                    {
                        BookIndex bindx = new BookIndex(chap.cid, chap.title, chap.content, startIndex);
                        indexp.Indexes.Add(bindx);
                        startIndex += bindx.MatchCaseText.Length;
                    }
                }
                return book;
            }
            catch
            {
                // Any failure while building, such as a null field in the JSON data, yields null
                // rather than an exception, so callers must check for null.
                return null;
            }
        }

        /// <summary>
        /// تابع ذخیره یک کتاب
        /// </summary>
        public void SaveBook()
        {
            try
            {
                // The file name is the site ID plus the .Cntx extension, and LoadBook rebuilds the
                // same path.
                string url = string.Format(Book.GetBookDirectory() + "{0}.Cntx", Book_SiteID);
                // FileMode.Create overwrites an existing file of the same name.
                using (FileStream fs = new FileStream(url
                                                      , FileMode.Create, FileAccess.ReadWrite))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, this);
                }
            }
            catch
            {
                // Every failure, whether from IO or serialization, comes back as a bare
                // FileLoadException without the original exception.
                throw new FileLoadException();
            }

        }

        /// <summary>
        /// تابع بارگیری یک کتاب
        /// </summary>
        /// <param name="book_SiteID">شماره شناسایی کتاب</param>
        /// <returns></returns>
        public static BookText LoadBook(string book_SiteID)
        {
            try
            {
                string url = string.Format(Book.GetBookDirectory() + "{0}.Cntx", book_SiteID);
                if (!File.Exists(url))
                    throw new FileNotFoundException();

                using (FileStream fs = new FileStream(url, FileMode.Open, FileAccess.ReadWrite))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder is set before Deserialize, so every type named in the stream
                    // passes through BindToType first.
                    formatter.Binder = new BookTextBinder();
                    BookText book = (BookText)formatter.Deserialize(fs);
                    fs.Close();

                    return book;
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file is rethrown as FileNotFoundException so callers can tell it apart
                // from a damaged file, which ends as FileLoadException.
                throw new FileNotFoundException();
            }
            catch
            {
                throw new FileLoadException();
            }

        }

        /// <summary>
        /// محدود کردن انواع قابل بارگیری از فایل کتاب
        /// </summary>
        sealed class BookTextBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve, and that case is
                // rejected the same way as a type that is not allowed.
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
                if (type == null || !IsAllowed(type))
                    throw new SerializationException();
                return type;
            }

            /// <summary>
            /// Arrays are allowed when their element type is. Of the generic types, only
            /// List&lt;T&gt; is allowed, and only when T is too. Anything else must be declared in
            /// this assembly or be Color, string, DateTime or a primitive.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                        return false;
                    return type.GetGenericArguments().All(IsAllowed);
                }
                return type.Assembly == typeof(BookText).Assembly
                       || type == typeof(Color)
                       || type == typeof(string)
                       || type == typeof(DateTime)
                       || type.IsPrimitive;
            }
        }

        /// <summary>
        /// Part of the serialized state, so it is saved and loaded with the book.
        /// </summary>
        public bool HaveBookmark { get; set; }


        /// <summary>
        /// جستجو در کتاب
        /// </summary>
        public void SearchWord()
        {
            StartSearch();
        }

        private void StartSearch()
        {
            Search.CurrentSearch.CurrentBookName = BookName;
            Search.CurrentSearch.CurrentBook_SiteID = Book_SiteID.ToString();
            foreach (BookIndex BIndex in BookIndexes)
            {
                SearchInDepth(BIndex);
            }
        }

        /// <summary>
        /// جستجو در عمق
        /// </summary>
        /// <param name="bookIndex"></param>
        private void SearchInDepth(BookIndex bookIndex)
        {
            // Searches the given node and its direct Indexes only; deeper levels are not visited.
            BookIndex.SearchInParagraph(bookIndex);
            foreach (BookIndex bIndex in bookIndex.Indexes)
            {
                BookIndex.SearchInParagraph(bIndex);
            }
        }


        private void SearchInSubject(BookIndex bookIndex)
        {
            int lineStartIndex = bookIndex.Index_StartIndex + 1;
            // Searches the node's whole text in one call, with the offset
            // BookIndex.SearchInParagraph gives its first line.
            string line = Search.CurrentSearch.MATCH_CASE_FLAG ? bookIndex.MatchCaseText : bookIndex.NoMatchCaseText;
            Search.CurrentSearch.SelectedSearchFunction(ref line, bookIndex.Index_StartIndex + 1);
        }



        public string GetRtf()
        {
            HtmlToRTF.RtfHeaderOption opt = new HtmlToRTF.RtfHeaderOption();
            // All node RTF bodies are appended to a single header, so each RTFText is joined as a
            // fragment.
            string rtf = HtmlToRTF.GetRtfHeader(opt);

            foreach (BookIndex bIndex in BookIndexes)
            {
                AddIndexRtf(ref rtf, bIndex);
            }
            return rtf;
        }
        /// <summary>
        /// Depth-first: a node's RTF comes before the RTF of all its descendants, matching the
        /// offsets that GetBookText assigns.
        /// </summary>
        private void AddIndexRtf(ref string rtf, BookIndex bIndex)
        {
            rtf += bIndex.RTFText;
            foreach (BookIndex ind in bIndex.Indexes)
            {
                AddIndexRtf(ref rtf, ind);
            }
        }



    }

}
