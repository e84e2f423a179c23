/*
 * Builds the arrays of STreeNode for the book tree, grouped by book name, by author or by subject
 * category, from the shared tables in Data. Each builder sorts a shared DataView, takes a copy
 * with ToTable, skips rows that fail the ShowListModel filter and picks an icon from the New,
 * Favorite and availability flags. Static bool arrays indexed by site ID record which books and
 * authors are checked. These flags are read to mark nodes and, for authors, rewritten while the
 * author tree is built. The subject tree links categories to parents, hangs books on them and then
 * prunes categories that end up empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Alvobex

{
    /// <summary>
    /// ارائه دهنده لیست درخت های موضوعی و نویسنده و عنوان
    /// </summary>
    static class DataList
    {
        /// <summary>
        /// Copies of the sorted tables that GetCategories keeps for use by InsertCategoriesNodeBook
        /// and AddCatChild. Book rows are deleted from _bookTable as categories claim them.
        /// </summary>
        static DataTable _categoryTable;
        static DataTable _bookTable;


        /// <summary>
        /// دریافت لیست کتب
        /// </summary>
        /// <param name="sortMode"></param>
        /// <param name="showListModel"></param>
        /// <returns></returns>
        public static STreeNode[] GetBookList(BookSortMode sortMode, ShowListModel showListModel, bool markSelectedBook = false)
        {
            // The flag arrays grow when a later load brought larger site IDs than they were sized
            // for (as when the library was empty at first use).
            if (_books_Checked.Length <= Data.MaxBookSiteID) Array.Resize(ref _books_Checked, Data.MaxBookSiteID * 3);
            // The author flags are grown here for every sort mode, because GetBooks_ByAuthor
            // indexes them by author ID before it calls GetAuthors.
            GrowAuthorsChecked();
            switch (sortMode)
            {
                case BookSortMode.ByName:
                    return GetBooks_ByBookName( showListModel,  markSelectedBook);
                case BookSortMode.ByAuthor:
                    return GetBooks_ByAuthor(showListModel, markSelectedBook);
                case BookSortMode.BySubject:
                    return GetCategories_byLanguage( showListModel,  markSelectedBook);
                default:
                    // An unknown mode returns null rather than an empty array.
                    return null;
            }
        }




        /// <summary>
        /// آرایه ای از کتب با نام های آنهاست
        /// </summary>
        /// <param name="showListModel"></param>
        /// <returns></returns>
        static STreeNode[] GetBooks_ByBookName(ShowListModel showListModel, bool markSelectedBook)
        {
            List<STreeNode> nodes = new List<STreeNode>();
            // Sets the sort on the shared DefaultView; ToTable then copies the rows in BookName
            // order.
            Data.BookDataTable.DefaultView.Sort = "BookName";
            DataTable books = Data.BookDataTable.DefaultView.ToTable();

            foreach (DataRow row in books.Rows)
            {
                // OnlyShowAvailableTextBook needs text. OnlyShowAvailableBook needs text or PDF.
                // OnlyShowUnavailableBook needs neither. The Favorite and New modes need their
                // flag. Any other mode keeps every row.
                if ((showListModel == ShowListModel.OnlyShowAvailableTextBook && Convert.ToBoolean(row["AvailableBookText"]) == false))
                    continue; //only show available book
                if (showListModel == ShowListModel.OnlyShowAvailableBook && Convert.ToBoolean(row["AvailableBookText"]) == false && Convert.ToBoolean(row["AvailablePdf"]) == false)
                    continue; //only show available book
                if (showListModel == ShowListModel.OnlyShowUnavailableBook && (Convert.ToBoolean(row["AvailableBookText"]) == true || Convert.ToBoolean(row["AvailablePdf"]) == true))
                    continue; //only show unavailable book
                if (showListModel == ShowListModel.OnlyShowFavoriteBook && Convert.ToBoolean(row["Favorite"]) == false)
                    continue; //only show Favorite book
                if (showListModel == ShowListModel.OnlyShowNewBook && Convert.ToBoolean(row["IsNew"]) == false)
                    continue; //only show New book

                // The direct cast requires the column to hold an Int32; the ID then indexes
                // Books_Checked, which GetBookList has already grown.
                int site_ID = (int)row["Book_SiteID"];
                STreeNode bookNode = new STreeNode(row["BookName"].ToString());
                bookNode.NodeType = STreeNodeType.Book;
                bookNode.BookSiteID = site_ID.ToString();
                if (markSelectedBook == true)
                {
                    if (Books_Checked[site_ID] == true)
                    {
                        bookNode.Checked = true;
                        bookNode.BackColor = Color.LightBlue;
                    }
                }

                // Icon choice: a new book gets 8 whatever its other flags. Otherwise a
                // non-favorite gets 1 if text or PDF is present and 6 if not, and a favorite gets
                // 5 or 7. A favorite book with only a PDF gets 5.
                int imageIndex;
                if (Convert.ToBoolean(row["IsNew"]) == true)
                    imageIndex = 8;
                else if (Convert.ToBoolean(row["Favorite"]) == false)
                    imageIndex = (Convert.ToBoolean(row["AvailableBookText"]) || Convert.ToBoolean(row["AvailablePdf"]) == true) ? 1 : 6;
                else
                    imageIndex = (Convert.ToBoolean(row["AvailableBookText"]) || Convert.ToBoolean(row["AvailablePdf"]) == true) ? 5 : 7;

                bookNode.ImageIndex = imageIndex;
                bookNode.SelectedImageIndex = imageIndex;
                bookNode.StateImageIndex = imageIndex;
                nodes.Add(bookNode);
            }
            return nodes.ToArray();
        }



        /// <summary>
        /// آرایه ای از کتب به همراه نام نویسندگانشان
        /// </summary>
        /// <param name="showListModel"></param>
        /// <returns></returns>
        static STreeNode[] GetBooks_ByAuthor(ShowListModel showListModel, bool markSelectedBook)
        {

            // A leftover row filter on the shared authors view would drop authors, so it is
            // cleared before GetAuthors copies the view.
            Data.AuthorsDataTable.DefaultView.RowFilter = "";
            Data.BookDataTable.DefaultView.Sort = "BookName";


            STreeNode[] authors = GetAuthors();
            DataTable tbl = Data.BookDataTable.DefaultView.ToTable();

            List<DataRow> absoluteRows = new List<DataRow>();
            foreach (STreeNode authorNode in authors)
            {

                List<STreeNode> subNodes = new List<STreeNode>();
                string currAuthorID = authorNode.AuthorSiteID;
                // The author's flag is recomputed from its books in this pass: it is cleared here
                // and set again below only if one of its books is checked.
                Authors_Checked[Convert.ToInt32(currAuthorID)] = false;

                foreach (DataRow row in tbl.Rows)
                {
                    if ((showListModel == ShowListModel.OnlyShowAvailableTextBook && Convert.ToBoolean(row["AvailableBookText"]) == false))
                        continue; //only show available book
                    if (showListModel == ShowListModel.OnlyShowAvailableBook && Convert.ToBoolean(row["AvailableBookText"]) == false && Convert.ToBoolean(row["AvailablePdf"]) == false)
                        continue; //only show available book
                    if (showListModel == ShowListModel.OnlyShowUnavailableBook && (Convert.ToBoolean(row["AvailableBookText"]) == true || Convert.ToBoolean(row["AvailablePdf"]) == true))
                        continue; //only show unavailable book
                    if (showListModel == ShowListModel.OnlyShowFavoriteBook && Convert.ToBoolean(row["Favorite"]) == false)
                        continue; //only show Favorite book
                    if (showListModel == ShowListModel.OnlyShowNewBook && Convert.ToBoolean(row["IsNew"]) == false)
                        continue; //only show New book

                    string Author_ID = row["Author_ID"].ToString();
                    // Authors are compared as strings, so row["Author_ID"] must print the same as
                    // the Author_SiteID number.
                    if (Author_ID == currAuthorID)
                    {
                        int site_ID = (int)row["Book_SiteID"];
                        absoluteRows.Add(row);
                        STreeNode bookNode = new STreeNode(row["BookName"].ToString());
                        bookNode.NodeType = STreeNodeType.Book;
                        bookNode.BookSiteID = site_ID.ToString();

                        if (markSelectedBook == true)
                        {
                            if (Books_Checked[site_ID] == true)
                            {
                                bookNode.Checked = true;
                                authorNode.Checked = true;
                                bookNode.BackColor = Color.LightBlue;
                                authorNode.BackColor = Color.LightBlue;
                                // An author becomes checked if any of its books is checked while
                                // markSelectedBook is true.
                                Authors_Checked[Convert.ToInt32(currAuthorID)] = true;
                            }
                        }

                        int imageIndex;
                        if (Convert.ToBoolean(row["IsNew"]) == true)
                            imageIndex = 8;
                        else
                        {
                            bool available = Convert.ToBoolean(row["AvailableBookText"]) || Convert.ToBoolean(row["AvailablePdf"]);
                            imageIndex = Convert.ToBoolean(row["Favorite"]) == false ? (available == true ? 1 : 6) : (available == true ? 5 : 7);
                        }

                        bookNode.ImageIndex = imageIndex;
                        bookNode.SelectedImageIndex = imageIndex;
                        bookNode.StateImageIndex = imageIndex;

                        subNodes.Add(bookNode);
                    }
                }

                // Runs after the inner foreach has ended, as ClearAbsoluteRows requires. It
                // deletes the rows that this author claimed from tbl, the local copy, and leaves
                // Data.BookDataTable untouched.
                ClearAbsoluteRows(absoluteRows);
                authorNode.Nodes.AddRange(subNodes.ToArray());

            }

            List<STreeNode> finalNodes = new List<STreeNode>();
            foreach (STreeNode item in authors)
            {
                // Authors left with no book after filtering are dropped from the result.
                if (item.Nodes.Count > 0) finalNodes.Add(item);
            }

            return finalNodes.ToArray();
        }

        /// <summary>
        /// Deletes every row in the list, then empties the list. It must not run while the owning
        /// table's Rows are being enumerated.
        /// </summary>
        static void ClearAbsoluteRows(List<DataRow> rows)
        {
            // Called after the caller's loop over the table's Rows has ended, so the deletes do
            // not change a collection that is being enumerated.
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Delete();
            }
            rows.Clear();
        }

        /// <summary>
        /// آرایه ای از نویسندگان با نام آنهاست
        /// </summary>
        /// <returns></returns>
        public static STreeNode[] GetAuthors()
        {
            // Grown here too, because GetAuthors is public and indexes Authors_Checked by author
            // site ID.
            GrowAuthorsChecked();
            List<STreeNode> nodes = new List<STreeNode>();

            Data.AuthorsDataTable.DefaultView.RowFilter = "";
            Data.AuthorsDataTable.DefaultView.Sort = "AuthorName";
            DataTable authors = Data.AuthorsDataTable.DefaultView.ToTable();

            foreach (DataRow row in authors.Rows)
            {
                int site_ID = (int)row["Author_SiteID"];
                STreeNode authorNode = new STreeNode(row["AuthorName"].ToString());
                authorNode.NodeType = STreeNodeType.Author;
                authorNode.AuthorSiteID = site_ID.ToString();
                // Marks only; the author flags are changed by GetBooks_ByAuthor and by outside
                // code through Authors_Checked.
                if (Authors_Checked[site_ID] == true)
                {
                    authorNode.Checked = true;
                }

                authorNode.ImageIndex = 0;
                authorNode.SelectedImageIndex = 0;
                authorNode.StateImageIndex = 0;
                nodes.Add(authorNode);
            }

            return nodes.ToArray();
        }



        /// <summary>
        /// Attaches to one category node the books whose AtomicSubject_ID equals its site ID, using
        /// the same filters and icons as the other lists. With markSelectedBook, a checked book
        /// also checks and highlights the category.
        /// </summary>
        private static void InsertCategoriesNodeBook(STreeNode node, DataTable sortedBookTable, ShowListModel showListModel, bool markSelectedBook)
        {
            #region کتابهای هر موضوع را یافته و وارد نود میکنیم
            string c_id = node.CategorieSiteID;
            List<DataRow> absoluteRows = new List<DataRow>(); //ردیف هایی که باید پاک شوند

            foreach (DataRow row in sortedBookTable.Rows)
            {
                // Compared as strings against CategorieSiteID, which GetCatSTreeNode sets from the
                // integer SiteID.
                if (row["AtomicSubject_ID"].ToString() == c_id)
                {
                    if (showListModel == ShowListModel.OnlyShowAvailableTextBook && Convert.ToBoolean(row["AvailableBookText"]) == false)
                        continue; //only show available book
                    if (showListModel == ShowListModel.OnlyShowAvailableBook && Convert.ToBoolean(row["AvailableBookText"]) == false && Convert.ToBoolean(row["AvailablePdf"]) == false)
                        continue; //only show available book
                    if (showListModel == ShowListModel.OnlyShowUnavailableBook && (Convert.ToBoolean(row["AvailableBookText"]) == true || Convert.ToBoolean(row["AvailablePdf"]) == true))
                        continue; //only show unavailable book
                    if (showListModel == ShowListModel.OnlyShowFavoriteBook && Convert.ToBoolean(row["Favorite"]) == false)
                        continue; //only show Favorite book
                    if (showListModel == ShowListModel.OnlyShowNewBook && Convert.ToBoolean(row["IsNew"]) == false)
                        continue; //only show New book

                    absoluteRows.Add(row);
                    // Convert.ToInt32 is used here, while the other builders use a direct cast on
                    // the same column.
                    int site_ID = Convert.ToInt32(row["Book_SiteID"]);
                    STreeNode bookNode = new STreeNode(row["BookName"].ToString());
                    bookNode.NodeType = STreeNodeType.Book;
                    bookNode.BookSiteID = site_ID.ToString();

                    int imageIndex;
                    if (Convert.ToBoolean(row["IsNew"]) == true)
                        imageIndex = 8;
                    else
                    {
                        bool available = Convert.ToBoolean(row["AvailableBookText"]) || Convert.ToBoolean(row["AvailablePdf"]);
                        imageIndex = Convert.ToBoolean(row["Favorite"]) == false ? (available == true ? 1 : 6) : (available == true ? 5 : 7);
                    }

                    bookNode.ImageIndex = imageIndex;
                    bookNode.SelectedImageIndex = imageIndex;
                    bookNode.StateImageIndex = imageIndex;

                    if (markSelectedBook == true)
                    {
                        if (Books_Checked[site_ID] == true)
                        {
                            bookNode.Checked = true;
                            node.Checked = true;
                            bookNode.BackColor = Color.LightBlue;
                            node.BackColor = Color.LightBlue;
                        }
                    }
                    node.Nodes.Add(bookNode);
                }
            }
            // Rows are deleted from the shared _bookTable after the enumeration ends, so a book
            // row matched here is gone before the next category's pass reads the table.
            ClearAbsoluteRows(absoluteRows);
            #endregion
        }



        /// <summary>
        /// Collects every category node that GetCatSTreeNode creates, with root nodes added once
        /// more by GetCategories. GetCatSTreeNode adds to it without a null check, so it must be
        /// assigned before GetCategories runs.
        /// </summary>
        public static List<STreeNode> SubjectTreeNode { set; get; }
        /// <summary>
        /// آرایه ای از موضوعات با نام زبان منتخب با نام آنهاست
        /// </summary>
        /// <param name="showListModel"></param>
        /// <returns></returns>
        public static STreeNode[] GetCategories_byLanguage(ShowListModel showListModel, bool markSelectedBook)
        {
            // A fresh list must exist before GetCategories, since GetCatSTreeNode adds each new
            // node to it.
            SubjectTreeNode = new List<STreeNode>();
            STreeNode[] Subject_list;
            Subject_list = GetCategories(showListModel, markSelectedBook);
            return Subject_list;
        }

        static void SetFontToCategorie(STreeNode node, string fontName, float fontSize)
        {
            // Each node in the subtree gets its own Font object of the same name and size.
            node.NodeFont = new Font(fontName, fontSize);
            foreach (STreeNode sTreeNode in node.Nodes)
            {
                SetFontToCategorie(sTreeNode, fontName, fontSize);
            }
        }

        public static STreeNode[] GetCategories(ShowListModel showListModel, bool markSelectedBook)
        {
            // Reset on every build, because the pruning pass below walks this list and removes
            // nodes from it.
            _allCategoryTreeNodes = new List<STreeNode>();
            List<STreeNode> nodes = new List<STreeNode>();
            Data.CategoriesDataTable.DefaultView.Sort = "Parent_ID,Ordering";
            Data.BookDataTable.DefaultView.Sort = "BookName";


            _categoryTable = Data.CategoriesDataTable.DefaultView.ToTable();
            _bookTable = Data.BookDataTable.DefaultView.ToTable();

            Category[] cats = new Category[_categoryTable.Rows.Count];
            // Lookup by site ID, so every SiteID must be below MaxCategorieSiteID + 10 or the
            // assignment at index SiteID throws.
            Category[] catNodes = new Category[Data.MaxCategorieSiteID + 10];
            for (int i = 0; i < _categoryTable.Rows.Count; i++)
            {
                Category cat = GetCategorieFromDataRow(_categoryTable.Rows[i]);
                cats[i] = cat;
                catNodes[cat.SiteID] = cat;
            }


            // The rows are sorted by Parent_ID and then Ordering, so a backward walk adds each
            // parent's children in descending Ordering. The Insert(0, …) calls later reverse them:
            // children ordered 1, 2, 3 enter SubCats as 3, 2, 1 and appear in the tree as 1, 2, 3.
            for (int i = cats.Length - 1; i > 0; i--)
            {
                if (cats[i].Parent_ID != 0)
                {
                    // A Parent_ID with no category in catNodes leaves a null slot here and throws.
                    catNodes[cats[i].Parent_ID].SubCats.Add(cats[i]);
                }
            }

            foreach (Category cat in cats)
            {
                // Parent_ID 0 marks a root. Each root gets its books first, and its child
                // categories are then inserted ahead of them.
                if (cat.Parent_ID == 0)
                {
                    STreeNode catNode = GetCatSTreeNode(cat);
                    SubjectTreeNode.Add(catNode);
                    nodes.Add(catNode);
                    InsertCategoriesNodeBook(catNode, _bookTable, showListModel, markSelectedBook);

                    foreach (Category item in cat.SubCats)
                    {
                        STreeNode node = GetCatSTreeNode(item); node.ParentNode = catNode;
                        // AddCatChild runs before this node's own books are added, so the node's
                        // subcategories come before its books.
                        AddCatChild(node, item, showListModel, markSelectedBook); catNode.Nodes.Insert(0, node);
                        InsertCategoriesNodeBook(node, _bookTable, showListModel, markSelectedBook);

                        // The check and highlight rise one level here. AddCatChild has already
                        // raised them from deeper levels, because it recurses before it tests
                        // node.Checked.
                        if (node.Checked && markSelectedBook == true)
                        {
                            catNode.Checked = true;
                            catNode.BackColor = Color.LightBlue;
                        }
                    }
                }
            }

            int countEmptyNode;
            // Removes category nodes that have no children at all, neither books nor
            // subcategories. Removing one can empty its parent, so the passes repeat until one
            // removes nothing.
            do
            {
                countEmptyNode = 0;
                // Nodes are created parent before child, so walking backward reaches a child
                // before its parent. A parent left empty by removing its last child is then
                // usually dropped in the same pass.
                for (int i = _allCategoryTreeNodes.Count - 1; i >= 0; i--)
                {
                    if (_allCategoryTreeNodes[i].Nodes.Count == 0)
                    {
                        // Roots have no ParentNode assigned here, so they are taken out of the
                        // returned list instead.
                        if (_allCategoryTreeNodes[i].ParentNode != null)
                        {
                            _allCategoryTreeNodes[i].ParentNode.Nodes.Remove(_allCategoryTreeNodes[i]);
                            _allCategoryTreeNodes.RemoveAt(i);
                        }
                        else
                        {
                            nodes.Remove(_allCategoryTreeNodes[i]);
                            _allCategoryTreeNodes.RemoveAt(i);
                        }
                        countEmptyNode++;
                    }
                }
            } while (countEmptyNode > 0);


            return nodes.ToArray();
        }

        /// <summary>
        /// Builds the subtree below baseNode depth-first: each child is inserted at the front,
        /// linked to its parent, given its books and then expanded before its checked state is
        /// read.
        /// </summary>
        static void AddCatChild(STreeNode baseNode, Category catBase, ShowListModel showListModel, bool markSelectedBook)
        {
            foreach (Category item in catBase.SubCats)
            {
                STreeNode node = GetCatSTreeNode(item);
                baseNode.Nodes.Insert(0, node);
                node.ParentNode = baseNode;

                InsertCategoriesNodeBook(node, _bookTable, showListModel, markSelectedBook);
                AddCatChild(node, item, showListModel, markSelectedBook);

                // Unlike the root-level check in GetCategories, this one does not test
                // markSelectedBook; node.Checked is set only on the markSelectedBook path of
                // InsertCategoriesNodeBook or by this propagation.
                if (node.Checked)
                {
                    baseNode.Checked = true;
                    baseNode.BackColor = Color.LightBlue;
                }
            }
        }



        static Category GetCategorieFromDataRow(DataRow row)
        {
            Category cat = new Category();
            cat.Name_Fa = row["Name_Fa"].ToString();
            cat.Name_Ar = row["Name_Ar"].ToString();
            cat.Name_Pa = row["Name_Pa"].ToString();
            cat.Name_Ur = row["Name_Ur"].ToString();
            cat.Name_Ta = row["Name_Ta"].ToString();
            cat.Name_My = row["Name_My"].ToString();
            cat.Name_En = row["Name_En"].ToString();
            // Direct casts need Int32 columns. Categorie_ID is not read, so it stays 0 on these
            // objects.
            cat.SiteID = (int)row["SiteID"];
            cat.Ordering = (int)row["Ordering"];
            cat.Parent_ID = (int)row["Parent_ID"];
            return cat;
        }


        /// <summary>
        /// Every category node of the current build, kept so that GetCategories can find empty
        /// nodes to prune.
        /// </summary>
        static List<STreeNode> _allCategoryTreeNodes;
        static STreeNode GetCatSTreeNode(Category cat)
        {
            STreeNode node = new STreeNode(cat.GetCategoryName_ByLanguage());
            node.CategorieSiteID = cat.SiteID.ToString();
            node.NodeType = STreeNodeType.Categorie;

            // Registering here is what makes the node a candidate for pruning in GetCategories.
            _allCategoryTreeNodes.Add(node);
            SubjectTreeNode.Add(node);

            node.ImageIndex = 2;
            node.SelectedImageIndex = 2;
            node.StateImageIndex = 2;
            return node;
        }

        /// <summary>
        /// Flag arrays are indexed by site ID and sized at three times the maximum ID when DataList
        /// is first used. GetBookList and GetAuthors grow them after a later rise.
        /// </summary>
        static bool[] _books_Checked = new bool[Data.MaxBookSiteID * 3];

        static void GrowAuthorsChecked()
        {
            // The array grows to three times the current maximum author ID once that ID reaches
            // its length. With a maximum of 40 and a length of 30, it grows to 120 and keeps the
            // existing flags.
            if (_authors_Checked.Length <= Data.MaxAuthorSiteID) Array.Resize(ref _authors_Checked, Data.MaxAuthorSiteID * 3);
        }
        public static bool[] Books_Checked
        {
            get { return DataList._books_Checked; }
            set { DataList._books_Checked = value; }
        }

        static bool[] _authors_Checked = new bool[Data.MaxAuthorSiteID * 3];
        public static bool[] Authors_Checked
        {
            get { return DataList._authors_Checked; }
            set { DataList._authors_Checked = value; }
        }


        /// <summary>
        /// Indexed by category site ID and sized once, at three times MaxCategorieSiteID, when
        /// DataList is first used.
        /// </summary>
        static bool[] _categories_Checked = new bool[Data.MaxCategorieSiteID * 3];
        public static bool[] Categories_Checked
        {
            get { return DataList._categories_Checked; }
            set { DataList._categories_Checked = value; }
        }
    }
}
