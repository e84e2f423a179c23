/*
 * Searches a list of book files on a worker thread, reporting each match through events and
 * collecting it in SearchResult. The constructor sets the mode, which picks one of three matchers
 * into SelectedSearchFunction, and then prepares the key: kept whole for strict mode, split on
 * spaces for the word modes. StartSearch starts the thread, which loads each book with
 * BookText.LoadBook, records files that fail to load, and calls SearchWord on each loaded book.
 * The matchers take a text plus an offset added to match positions. All of them overwrite the
 * instance's key fields and c1, so calls to them on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

using Alvobex;


namespace Alvobex
{
    #region class Search
    public class Search
    {
        // search variable
        char search_keyFirstChar;
        /// <summary>
        /// Each Search holds its own, so a search made while another runs leaves that one's key
        /// alone.
        /// </summary>
        char search_KeyLastChar;
        /// <summary>
        /// The key length, and the length minus one. The second value is the distance from a match
        /// start to its last character.
        /// </summary>
        int search_keyLenght;
        int search_keyMinesLenght;

        // class property
        BookSearchMode _bookSearchMode;
        SearchPart _searchType;
        /// <summary>
        /// When this is false the constructor normalizes the key with Tools.Get_No_MatchCaseText.
        /// The matchers compare characters exactly, so a case-insensitive match depends on the text
        /// being normalized the same way.
        /// </summary>
        public bool MATCH_CASE_FLAG = false;

        // Search Variable
        public List<SearchResult> SearchResult = null;
        /// <summary>
        /// Holds the paths whose BookText.LoadBook threw. StartSearch recreates it on each call.
        /// </summary>
        List<string> FailedBookForSearch;
        /// <summary>
        /// This stays null until StartSearch finds at least one book. Pause, Resume and Stop
        /// swallow the exception a null thread causes.
        /// </summary>
        Thread searchThread = null;
        /// <summary>
        /// The words of the key for the two word modes. It stays null in strict mode.
        /// </summary>
        string[] _keys = null;
        /// <summary>
        /// The whole key in strict mode; otherwise it keeps its initial value.
        /// </summary>
        string _strictKey = "";
        /// <summary>
        /// The inner comparison index, shared by all three matchers as an instance field rather
        /// than a local.
        /// </summary>
        int c1 = 0;
        /// <summary>
        /// Order matters here. BookSearchMode is set before SetKey because SetKey branches on it,
        /// and the key is normalized before SetKey copies its characters.
        /// </summary>
        public Search(string key, BookSearchMode searchMode,
            SearchPart searchPart, bool matchCase, List<string> selectedBookForSearch)
        {
            SearchResult = new List<SearchResult>();
            BookSearchMode = searchMode;
            SearchType = searchPart;
            MATCH_CASE_FLAG = matchCase;
            ListOfBSelectedBookForSearch = selectedBookForSearch;
            if (!matchCase)
                key = Tools.Get_No_MatchCaseText(key);
            SetKey(key);
        }


        /// <summary>
        /// this always point to current search element
        /// </summary>
        public static Search CurrentSearch { get; set; }


        /// <summary>
        /// is point to selected search method;
        /// for exemple search_strict
        /// </summary>
        public SearchFunction SelectedSearchFunction { get; set; }


        /// <summary>
        /// it store all selected books for search added 2012/12/11
        /// </summary>
        public List<string> ListOfBSelectedBookForSearch { get; set; }

        /// <summary>
        /// The key after normalization, not as the caller typed it. It stays null for any mode
        /// SetKey does not handle.
        /// </summary>
        public string OrginalKey { get; set; }


        /// <summary>
        /// In strict mode this caches the first char, last char, length and length minus one, so a
        /// match can reject most positions with two comparisons; for example, the key "book" gives
        /// 'b', 'k', 4 and 3. An empty key throws at key[0]. The word modes split on spaces and
        /// drop empty entries, so " red  fox " gives red and fox, and every word has at least one
        /// character.
        /// </summary>
        private void SetKey(string key)
        {
            if (BookSearchMode == BookSearchMode.Strict)
            {
                _strictKey = key;
                this.OrginalKey = key;
                this.search_keyFirstChar = key[0];
                this.search_KeyLastChar = key[key.Length - 1];
                this.search_keyLenght = key.Length;
                this.search_keyMinesLenght = key.Length - 1;
            }
            else if (BookSearchMode == BookSearchMode.JustOneWord || BookSearchMode == BookSearchMode.MustContainsAllWord)
            {
                _keys = key.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                this.OrginalKey = key;
            }
        }
        /// <summary>
        /// Setting the mode also picks the matcher. Any value other than the three handled here
        /// leaves SelectedSearchFunction as it was.
        /// </summary>
        public BookSearchMode BookSearchMode
        {
            get { return _bookSearchMode; }
            set
            {
                _bookSearchMode = value;
                if (_bookSearchMode == BookSearchMode.Strict)
                    SelectedSearchFunction = new SearchFunction(Search_Strict);
                else if (_bookSearchMode == BookSearchMode.JustOneWord)
                    SelectedSearchFunction = new SearchFunction(Search_AnyWord);
                else if (_bookSearchMode == BookSearchMode.MustContainsAllWord)
                    SelectedSearchFunction = new SearchFunction(Search_MustContainAllWord);
            }
        }
        public SearchPart SearchType
        {
            get { return _searchType; }
            set
            {
                _searchType = value;
            }
        }


        /// <summary>
        /// OnBookStartSearch, OnBookSearchComplete and, for a non-empty book list, OnFinishSearch
        /// are raised on the search thread, not the caller's. OnStartSearch runs on the thread that
        /// calls StartSearch.
        /// </summary>
        public event VoidStartFunction OnStartSearch;
        public event VoidStartFunction OnFinishSearch;
        public event AddSearchResultDelegate OnAddResult;
        public event VoidStartFunction OnBookSearchComplete;
        public event StartBookSearchDelegate OnBookStartSearch;
        /// <summary>
        /// This and CurrentBook_SiteID are copied into every result a matcher creates, so they must
        /// name the book whose text is being matched.
        /// </summary>
        public string CurrentBookName { get; set; }
        public string CurrentBook_SiteID { get; set; }

        #region Search Function
        /// <summary>
        /// Checks every start position where the whole key fits, testing the first and last
        /// characters before the middle ones. Each match is reported with up to 50 characters of
        /// context on each side, and the scan then jumps past it, so matches never overlap: the key
        /// "aa" in "aaa" matches only at 0.
        /// </summary>
        void Search_Strict(ref string text, int currentIndex)
        {
            bool flag = false;
            // The bound keeps i + length - 1 inside the text. A text shorter than the key is not
            // scanned at all.
            for (int i = 0; i <= text.Length - search_keyLenght; i++)
            {
                if (text[i] == search_keyFirstChar)
                    if (text[i + search_keyMinesLenght] == search_KeyLastChar)
                    {
                        flag = true;
                        // Only indices 1 to length-2 are compared, because the ends are already
                        // checked. For keys of one or two characters this loop does not run.
                        for (c1 = 1; c1 < search_keyMinesLenght; c1++)
                            if (text[i + c1] != _strictKey[c1])
                            {
                                flag = false;
                                break;
                            }
                        if (flag)
                        {
                            SearchResult result = new SearchResult();
                            result.Founded_StartIndex = currentIndex + i;
                            result.containsText = GetContainText(text, i, 50);
                            result.BookName = CurrentBookName;
                            result.Book_SiteID = CurrentBook_SiteID;
                            result.KeyName = _strictKey;
                            SearchResult.Add(result);
                            if (OnAddResult != null)
                                OnAddResult(result);
                            // Together with the loop's i++, this resumes at the first character
                            // after the match.
                            i += search_keyMinesLenght;
                        }
                    }
            }


        }
        /// <summary>
        /// Runs the strict scan once per word, loading each word into the shared key fields first.
        /// Results come grouped by word in key order, each with up to 60 characters of context on
        /// each side.
        /// </summary>
        void Search_AnyWord(ref string text, int currentIndex)
        {
            bool flag = false;
            for (int i = 0; i < _keys.Length; i++)
            {
                search_keyFirstChar = _keys[i][0];
                search_KeyLastChar = _keys[i][_keys[i].Length - 1];
                search_keyLenght = _keys[i].Length;
                search_keyMinesLenght = _keys[i].Length - 1;

                // The same bound as in Search_Strict, recomputed for the current word's length.
                for (int c = 0; c <= text.Length - search_keyLenght; c++)
                {
                    if (text[c] == search_keyFirstChar)
                        if (text[c + search_keyMinesLenght] == search_KeyLastChar)
                        {
                            flag = true;
                            for (c1 = 1; c1 < search_keyMinesLenght; c1++)
                                if (text[c + c1] != _keys[i][c1])
                                {
                                    flag = false;
                                    break;
                                }
                            if (flag)
                            {
                                SearchResult result = new SearchResult();
                                result.Founded_StartIndex = currentIndex + c;
                                result.containsText = GetContainText(text, c, 60);
                                result.KeyName = _keys[i];
                                result.BookName = CurrentBookName;
                                result.Book_SiteID = CurrentBook_SiteID;
                                SearchResult.Add(result);
                                if (OnAddResult != null)
                                    OnAddResult(result);
                                c += search_keyMinesLenght;

                            }
                        }
                }
            }


        }
        /// <summary>
        /// Looks for the first occurrence of each word in turn. The first word found becomes the
        /// main result, with context; the first hit of each later word is attached to its
        /// RelatedResult with only a position and a key. The main result is added and reported only
        /// when count reaches the number of words, meaning every word occurs in this text. A kept
        /// result therefore always has the first word's hit as its main entry, and a text missing
        /// any word adds nothing.
        /// </summary>
        void Search_MustContainAllWord(ref string text, int currentIndex)
        {
            // note: this function is similar to Search_AnyWord , just one dif: count
            bool flag = false;
            int count = 0;
            SearchResult oldResult = null;
            for (int i = 0; i < _keys.Length; i++)
            {
                search_keyFirstChar = _keys[i][0];
                search_KeyLastChar = _keys[i][_keys[i].Length - 1];
                search_keyLenght = _keys[i].Length;
                search_keyMinesLenght = _keys[i].Length - 1;

                for (int c = 0; c <= text.Length - search_keyLenght; c++)
                {
                    if (text[c] == search_keyFirstChar)
                        if (text[c + search_keyMinesLenght] == search_KeyLastChar)
                        {
                            flag = true;
                            for (c1 = 1; c1 < search_keyMinesLenght; c1++)
                                if (text[c + c1] != _keys[i][c1])
                                {
                                    flag = false;
                                    break;
                                }
                            if (flag)
                            {
                                if (oldResult == null)
                                {
                                    oldResult = new SearchResult();
                                    oldResult.Founded_StartIndex = currentIndex + c;
                                    oldResult.containsText = GetContainText(text, c, 60);
                                    oldResult.KeyName += _keys[i];
                                    oldResult.BookName = CurrentBookName;
                                    oldResult.Book_SiteID = CurrentBook_SiteID;
                                    count++;

                                    if (count == _keys.Length)
                                    {
                                        SearchResult.Add(oldResult);
                                        if (OnAddResult != null)
                                            OnAddResult(oldResult);
                                    }
                                    // This stops at the word's first hit, so count rises at most
                                    // once per word.
                                    break;
                                }
                                else
                                {
                                    count++;
                                    SearchResult result = new SearchResult();
                                    result.Founded_StartIndex = currentIndex + c;
                                    result.KeyName += _keys[i];
                                    oldResult.RelatedResult.Add(result);

                                    if (count == _keys.Length)
                                    {
                                        SearchResult.Add(oldResult);
                                        if (OnAddResult != null)
                                            OnAddResult(oldResult);
                                    }
                                    // As above, only the first hit of each later word is recorded.
                                    break;
                                }
                            }
                        }
                }
            }





        }
        #endregion


        /// <summary>
        /// Returns the text from lenght characters before the match start to lenght characters
        /// after it, clipped to the text. A negative start reduces to 0, and an end past the text
        /// reduces to its length. For example, index 10, lenght 50 and a text of 30 characters give
        /// start 0 and end 30, which is the whole text.
        /// </summary>
        private static string GetContainText(string baseText, int indexOfFoundedKey, int lenght)
        {
            int startIndex = indexOfFoundedKey - lenght;
            int mustLenght = indexOfFoundedKey + lenght;


            if (startIndex < 0)
            {
                startIndex = indexOfFoundedKey - (lenght + startIndex);
            }

            if (mustLenght > baseText.Length)
            {
                mustLenght = (indexOfFoundedKey) + (lenght - (mustLenght - baseText.Length));
            }

            return baseText.Substring(startIndex, (mustLenght - startIndex));
        }

        /// <summary>
        /// With no books, it raises OnFinishSearch at once on the caller's thread and creates no
        /// thread, so any earlier searchThread stays in the field. Otherwise the search runs on a
        /// foreground thread, which keeps the process alive until it ends.
        /// </summary>
        public void StartSearch()
        {
            FailedBookForSearch = new List<string>();
            if (OnStartSearch != null)
                OnStartSearch();

            if (ListOfBSelectedBookForSearch != null && ListOfBSelectedBookForSearch.Count > 0)
            {
                searchThread = new Thread(SearchThreadStart);
                searchThread.IsBackground = false;
                searchThread.Start();
            }
            else
            {
                if (OnFinishSearch != null)
                {
                    OnFinishSearch();
                }
            }
        }
        /// <summary>
        /// Any failure, such as no thread having been started, is swallowed, so the call then does
        /// nothing.
        /// </summary>
        public void PauseSearch()
        {
            try
            {
                searchThread.Suspend();
            }
            catch
            {
            }
        }
        /// <summary>
        /// As with PauseSearch, any exception, including one from a thread that was never started
        /// or not suspended, is ignored.
        /// </summary>
        public void ResumeSearch()
        {
            try
            {
                searchThread.Resume();
            }
            catch
            {
            }
        }
        /// <summary>
        /// An abort during the book loop ends the thread without OnFinishSearch. Exceptions from
        /// Abort, for example when there is no thread, are swallowed.
        /// </summary>
        public void StopSearch()
        {
            try
            {
                searchThread.Abort();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A book that fails to load is recorded and skipped without the per-book events. A loaded
        /// book is announced by its BookName, searched with SearchWord, then reported complete.
        /// OnFinishSearch follows the last path.
        /// </summary>
        private void SearchThreadStart()
        {
            foreach (string filePath in ListOfBSelectedBookForSearch)
            {
                BookText book;
                try
                {
                    book = BookText.LoadBook(filePath);
                }
                catch
                {
                    FailedBookForSearch.Add(filePath);
                    continue;
                }

                if (OnBookStartSearch != null)
                    OnBookStartSearch(book.BookName);
                // start search
                book.SearchWord();

                if (OnBookSearchComplete != null)
                    OnBookSearchComplete();
            }

            if (OnFinishSearch != null)
                OnFinishSearch();
        }
    }
    #endregion
}
