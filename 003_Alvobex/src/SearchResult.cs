/*
 * Holds one search hit: start and end positions, a key name, text, book name and site ID, a count,
 * and a list of related hits.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace Alvobex
{
    public class SearchResult
    {
        public SearchResult()
        {
            // Each new instance increments the shared static counter and takes its value, so the
            // first gets 1 and the next 2.
            ResultUniaueIdentifier = _resultUniqueIdentifier = _resultUniqueIdentifier + 1;
        }

        public int ResultUniaueIdentifier;

        /// <summary>
        /// Both positions stay -1 until set.
        /// </summary>
        public int Founded_StartIndex = -1;
        public int Founded_EndIndex = -1;

        public string KeyName = "";
        public string containsText = "";

        private List<SearchResult> _relatedResult = new List<SearchResult>();
        public List<SearchResult> RelatedResult
        {
            get
            {
                return _relatedResult;
            }
            set
            {
                _relatedResult = value;
            }
        }

        public int count = 0;
        public string BookName = "";
        public string Book_SiteID = "";

        public static int _resultUniqueIdentifier = 0;

    }
}
