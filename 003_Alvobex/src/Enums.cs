namespace Alvobex
{
    /// <summary>
    /// Which books the lists show.
    /// </summary>
    public enum ShowListModel { AllBooks, OnlyShowAvailableBook, OnlyShowUnavailableBook, OnlyShowFavoriteBook, OnlyShowNewBook, OnlyShowAvailableTextBook }

    public enum BookSortMode { ByName, ByAuthor, BySubject }

    public enum ShowBookListMode { NotSet, ByBookName, ByAuthorName, BySubject }

    public enum BookVersion { Pdf, Text, Both }

    public enum STreeNodeType { Book, Author, Categorie, Orginal }

    /// <summary>
    /// Image indexes of a book node in the book tree's image list.
    /// </summary>
    public enum BookImage { Ava_UnFaved = 1, Ava_Faved = 5, UnAv_UnFaved = 6, UnAv_Faved = 7 }

    public enum BookSearchMode { Strict, JustOneWord, MustContainsAllWord }

    /// <summary>
    /// The part of a book that a search covers; it is kept with the search only.
    /// </summary>
    public enum SearchPart { All }

    /// <summary>
    /// Full stores the database with the book files and images; DataBaseOnly stores the database alone.
    /// </summary>
    public enum BackupMode { Full, DataBaseOnly }

    public enum SearchMode { FullPhrase, AllWords, All, one }

    public enum ThumbnailRecordType { TextBook, PdfBook, BookList, Search }

    public enum MessageIcon { Question, Warning, Error, Success }

    /// <summary>
    /// Text codes of labels, passed to Languages.GetTextByCode.
    /// </summary>
    public enum LabelCodes { Search = 1460, SearchResults = 1461 }

    public enum DateShowMode { WhitCalendarName }

    public enum Calendars { Shamsi }

    public enum ElementType { OpenTag, CloseTag, Text, SingleTag }

    public enum Alignment { None, Left, Right, Center }

    public enum Direction { None, RightToLeft, LeftToRight }
}
