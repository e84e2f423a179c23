-- Schema of Data\BookLists.lst, the program's local book catalogue; the build makes the database file from it.
-- Types follow the Access ones: INT = Long Integer, BOOLEAN = Yes/No, DATETIME = Date/Time, TEXT = Text/Memo.
CREATE TABLE Books (Book_ID INTEGER PRIMARY KEY AUTOINCREMENT, Book_SiteID INT NOT NULL, BookName TEXT, Author_ID INT, Translator_ID INT DEFAULT 0,
 RegisterInSite_Date DATETIME, Update_Date DATETIME, PageCount TEXT, BookLanguage TEXT, DownloadLink_PDF TEXT, DownloadLink_Image TEXT,
 Categories TEXT, Subject_ID TEXT, AtomicSubject_ID TEXT, AvailableBookText BOOLEAN NOT NULL DEFAULT 0, AvailablePdf BOOLEAN NOT NULL DEFAULT 0,
 Favorite BOOLEAN NOT NULL DEFAULT 0, IsNew BOOLEAN NOT NULL DEFAULT 0, IsActive BOOLEAN NOT NULL DEFAULT 1, TextAvailableOnSite BOOLEAN NOT NULL DEFAULT 0,
 Abstract TEXT, Consideration TEXT, Chapters TEXT, Download_Date DATETIME, BookmarkPageNumber INT);
CREATE TABLE Authors (Author_ID INTEGER PRIMARY KEY AUTOINCREMENT, Author_SiteID INT NOT NULL, AuthorLanguage TEXT,
 AuthorName_Fa TEXT, AuthorName_Ar TEXT, AuthorName_Ur TEXT, AuthorName_My TEXT, AuthorName_Pa TEXT, AuthorName_En TEXT, AuthorName_Ta TEXT,
 Body_Fa TEXT, Body_Ar TEXT, Body_Ur TEXT, Body_My TEXT, Body_Pa TEXT, Body_En TEXT, Body_Ta TEXT, ImageLink TEXT, RegisterInSite_Date DATETIME, Update_Date DATETIME);
CREATE TABLE Translators (Translator_ID INTEGER PRIMARY KEY AUTOINCREMENT, Translator_SiteID INT NOT NULL, TranslatorName_Fa TEXT, TranslatorName_Ar TEXT,
 TranslatorName_Ur TEXT, TranslatorName_My TEXT, TranslatorName_Pa TEXT, TranslatorName_En TEXT, TranslatorName_Ta TEXT, Body TEXT, RegisterDate DATETIME, UpdateDate DATETIME, Img_FileAddress TEXT);
CREATE TABLE Categories (Categorie_ID INTEGER PRIMARY KEY AUTOINCREMENT, SiteID INT NOT NULL, Name_Fa TEXT, Name_Ar TEXT, Name_Pa TEXT, Name_Ur TEXT, Name_Ta TEXT, Name_My TEXT, Name_En TEXT,
 Parent_ID INT NOT NULL DEFAULT 0, Ordering INT NOT NULL DEFAULT 0, Added_Date DATETIME, Update_Date DATETIME);
CREATE TABLE News (News_ID INTEGER PRIMARY KEY AUTOINCREMENT, News_SiteID INT NOT NULL, Lang TEXT, Title TEXT, ShortBody TEXT, Body TEXT, NewsDate DATETIME, ImageAddress TEXT);
CREATE TABLE BookUpdateHistory (ID INTEGER PRIMARY KEY AUTOINCREMENT, Book_SiteID INT, Update_Date DATETIME);
CREATE TABLE Message (ID INTEGER PRIMARY KEY AUTOINCREMENT, MessageID INT, Title TEXT, Body TEXT, UnformattedBody TEXT, RegisterDate DATETIME,
 Road BOOLEAN NOT NULL DEFAULT 0, Deleted BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE NoteSubjects (Subject_ID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE Notes (Note_ID INTEGER PRIMARY KEY AUTOINCREMENT, Note_SubjectID INT, Title TEXT, Body TEXT, UnformattedBody TEXT, RegisterDate DATETIME);
-- The two saved queries.
CREATE VIEW Query_AllNotes AS SELECT Notes.Note_ID, Notes.Note_SubjectID, Notes.Title, Notes.Body, Notes.UnformattedBody, Notes.RegisterDate, NoteSubjects.Name
 FROM Notes LEFT JOIN NoteSubjects ON Notes.Note_SubjectID = NoteSubjects.Subject_ID;
CREATE VIEW Query_BookUpdateHistory AS SELECT h.Book_SiteID, b.BookName, h.Update_Date FROM BookUpdateHistory h
 LEFT JOIN Books b ON b.Book_SiteID = h.Book_SiteID ORDER BY h.Update_Date DESC;
