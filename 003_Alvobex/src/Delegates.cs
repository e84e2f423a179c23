namespace Alvobex
{
    public delegate void VoidFunction(string funcName);

    public delegate void VoidStartFunction();

    public delegate void AddSearchResultDelegate(SearchResult result);

    public delegate void StartBookSearchDelegate(string bookName);

    /// <summary>
    /// Searches one line of text; currentIndex is the line's position in the book.
    /// </summary>
    public delegate void SearchFunction(ref string text, int currentIndex);
}
