/*
 * Lets the user choose which books a search covers. It fills a checkable tree of books, grouped by
 * book name, author or subject, under a language filter kept in Registery.BookLanguageFilter.
 * Checking nodes writes into DataList.Books_Checked and DataList.Authors_Checked, indexed by site
 * ID. A half-second timer filters the tree by typed words or by a numeric book code, always
 * working from the full node set saved in treeListOrginalNode. Load snapshots the checked arrays
 * and the language filter: Cancel puts the arrays back, and every close puts the filter back and
 * reloads books if it changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alvobex
{
    public partial class FrmSelectBookForSearch : BaseForm
    {
        /// <summary>
        /// InitializeComponent has to run first, because SetControlsTextAndFont works on the
        /// controls it creates.
        /// </summary>
        public FrmSelectBookForSearch()
        {
            InitializeComponent();
            SetControlsTextAndFont();
        }
        /// <summary>
        /// The two context menus are passed on their own because a ContextMenuStrip is a component,
        /// not a child in the form's Controls tree, so handling the form alone would not reach
        /// them.
        /// </summary>
        public void SetControlsTextAndFont()
        {
            base.SetControlsTextAndFont(this);
            base.SetControlsTextAndFont(contextMenuStripShowMode);
            base.SetControlsTextAndFont(contextMenuStripLanguage);
        }

        /// <summary>
        /// NotSet means no list has been built. RefreshBookList matches no case for it and leaves
        /// the tree untouched.
        /// </summary>
        private ShowBookListMode CurrentShowBookListMode { get; set; }

        public static bool IsOpen { get; set; }

       

        #region Form Event
        /// <summary>
        /// CheckedLastSelectedBookLanguage ends by setting the mode to ByBookName. It is reset to
        /// NotSet here so that the book-name handler passes its guard and actually builds the tree;
        /// without this line the form would open with an empty list.
        /// </summary>
        private void FrmSearch_Load(object sender, EventArgs e)
        {
            CheckedLastSelectedBookLanguage();
            // Kept so that FrmSelectBookForSearch_FormClosing can restore the filter the form
            // opened with.
            previousSelectedLanguage = Registery.BookLanguageFilter;
            CurrentShowBookListMode = ShowBookListMode.NotSet;
            tpAllBook_tsmiBookName_Click(tpAllBook_tsmiBookName, null);
            // Snapshots taken after the first build, so btnCancel_Click can put the checked state
            // back exactly as it was on entry.
            _lastCheckedBookArray = DataList.Books_Checked.Clone();
            _lastCheckedAuthorArray = DataList.Authors_Checked.Clone();
            _lastCheckedCategorieArray = DataList.Categories_Checked.Clone();
        }
        /// <summary>
        /// Rebuilds the language menu from the saved filter. "all" checks the all-languages item. A
        /// value with a comma after its first character, such as "fa,ar", paints every item whose
        /// Tag is in the list SkyBlue and checks only the multi-language item. Any other value
        /// checks the single item whose Tag equals it. If no Tag matches, nothing is checked.
        /// </summary>
        private void CheckedLastSelectedBookLanguage()
        {
            ClearAllLanguageMenuItem();

            string filterLanguage = Registery.BookLanguageFilter;

            if (filterLanguage == "all")
            {
                tpAllBook_tsmiLngAllLanguage.Checked = true;
            }
            else if (filterLanguage.IndexOf(',') > 0)
            {
                foreach (string itm in filterLanguage.Split(','))
                {
                    foreach (object obj in contextMenuStripLanguage.Items)
                    {
                        if (obj is ToolStripMenuItem)
                        {
                            ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                            if (tsmi.Tag.ToString() == itm)
                            {
                                tsmi.BackColor = Color.SkyBlue;
                            }
                        }
                    }
                }
                tpAllBook_tsmiLngMultiLanguage.Checked = true;
            }
            else
            {
                foreach (object obj in contextMenuStripLanguage.Items)
                {
                    if (obj is ToolStripMenuItem)
                    {
                        if ((obj as ToolStripMenuItem).Tag.ToString() == filterLanguage)
                        {
                            (obj as ToolStripMenuItem).Checked = true;
                            break;
                        }
                    }
                }
            }
            // Lets pending window messages run before the mode and button are updated.
            Application.DoEvents();
            // From the multi-language path this forces name grouping, and the caller's
            // RefreshBookList then rebuilds by name; the mode button and menu show it.
            CurrentShowBookListMode = ShowBookListMode.ByBookName;
            btnListMode.TextCode = tpAllBook_tsmiBookName.TextCode;
            SelectShowMode(tpAllBook_tsmiBookName);
            // پس از انتخاب زبان بصورت اتوماتیک روی گزینه نام کتاب میایستد
            Set_btnSelectedBookLanguage_ImageAndText();
            // Selects the first node of whatever list the tree holds right now. On load the tree
            // is still empty at this point, so nothing is selected.
            if (tvLists.Nodes.Count > 0)
                tvLists.SelectedNode = tvLists.Nodes[0];
        }

        /// <summary>
        /// Copies the text and image of the first checked menu item onto the language button. In
        /// multi-language mode the individual languages are only highlighted, not checked, so the
        /// button shows the multi-language item. If no item is checked, the button keeps its old
        /// look.
        /// </summary>
        private void Set_btnSelectedBookLanguage_ImageAndText()
        {
            foreach (object obj in contextMenuStripLanguage.Items)
            {
                if (obj is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                    if (tsmi.Checked)
                    {
                        btnSelectedBookLanguage.Text = tsmi.Text;
                        btnSelectedBookLanguage.Image = tsmi.Image;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Filter Books By Language

        /// <summary>
        /// Handles a click on one language. PreChangeLanguage clears every check and highlight
        /// first, so exactly one item ends up checked. The sender is then found by reference among
        /// the menu items, and its Tag is stored as the new filter.
        /// </summary>
        private void Tsmi_FilterLanguage_Click(object sender, EventArgs e)
        {
            btnSelectedBookLanguage.TextCode = (sender as SToolStripMenuItem).TextCode;

            ResetSearchText();
            PreChangeLanguage();

            // کلیک روی یک مورد انتخاب زبان
            foreach (object obj in contextMenuStripLanguage.Items)
            {
                if (obj is ToolStripMenuItem && obj == sender)
                {
                    ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                    tsmi.Checked = true;
                    if (tsmi.Tag.ToString() != "all")
                        Registery.BookLanguageFilter = tsmi.Tag.ToString();
                    else
                        Registery.BookLanguageFilter = "all";
                    // Books are reloaded before RefreshBookList, so the rebuild follows the reload
                    // under the new filter.
                    Data.LoadBooks();
                    Set_btnSelectedBookLanguage_ImageAndText();
                    RefreshBookList();
                    break;
                }
            }
        }
        /// <summary>
        /// Empties the search box and stops the timer, then clears the whole language menu.
        /// </summary>
        private void PreChangeLanguage()
        {
            txtSearch.Text = "";
            SearchTimer.Enabled = false;
            ClearAllLanguageMenuItem();
        }

        /// <summary>
        /// Undoes both kinds of marking: the Checked flag of a single choice and the SkyBlue
        /// background of a multi-language choice. Separators are skipped by the type test.
        /// </summary>
        private void ClearAllLanguageMenuItem()
        {
            foreach (object obj in contextMenuStripLanguage.Items)
            {
                if (obj is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                    tsmi.Checked = false;
                    tsmi.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Right-aligns the menu with the button and opens it just below. For example, a button at
        /// screen X 100 with width 181 and a menu width of 209 gives X = 100 − 209 + 181 = 72.
        /// </summary>
        private void tpAllBook_btnSelectedBookLanguage_Click(object sender, EventArgs e)
        {
            contextMenuStripLanguage.Show(
            btnSelectedBookLanguage.PointToScreen(new Point(0, 0)).X - contextMenuStripLanguage.Width + btnSelectedBookLanguage.Width,
            btnSelectedBookLanguage.PointToScreen(new Point(0, 0)).Y + btnSelectedBookLanguage.Height);
        }
        #endregion

        #region Filter Books By Show Mode

        private void tpAllBook_btnListMode_Click(object sender, EventArgs e)
        {
            contextMenuStripShowMode.Show(
            btnListMode.PointToScreen(new Point(0, 0)).X - contextMenuStripShowMode.Width + btnListMode.Width,
            btnListMode.PointToScreen(new Point(0, 0)).Y + btnListMode.Height);
        }

        /// <summary>
        /// Turning the timer off and on restarts its 500 ms interval. The search therefore runs
        /// only once typing has paused for half a second.
        /// </summary>
        private void tpAllBook_txtSearch_TextChanged(object sender, EventArgs e)
        {
            SearchTimer.Enabled = false;
            SearchTimer.Enabled = true;
        }

        private void tpAllBook_txtSearch_Enter(object sender, EventArgs e)
        {
            Tools.SwitchToPersianKeyboard();
        }
        private void tpAllBook_txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'ی')
            {
                e.KeyChar = 'ی';
            }
        }
        private void tpAllBook_txtSearch_Leave(object sender, EventArgs e)
        {
            Tools.SwitchToLatinKeyboard();
        }

        /// <summary>
        /// The guard skips a rebuild when the tree is already grouped by name. Load relies on this
        /// by first setting the mode to NotSet.
        /// </summary>
        private void tpAllBook_tsmiBookName_Click(object sender, EventArgs e)
        {
            if (CurrentShowBookListMode != ShowBookListMode.ByBookName)
            {
                btnListMode.TextCode = (sender as SToolStripMenuItem).TextCode;

                SelectShowMode(sender);
                ShowBookList_ByBookName();
                CurrentShowBookListMode = ShowBookListMode.ByBookName;
                ResetSearchText();
            }
        }

        /// <summary>
        /// Replaces the tree with the by-name list, then refreshes the search text list. It copies
        /// the top-level nodes into treeListOrginalNode, because searches later clear tvLists and
        /// fill it with clones, and this array is the only remaining handle to the full tree. Any
        /// exception inside the block is caught and ignored.
        /// </summary>
        private void ShowBookList_ByBookName()
        {
            try
            {
                tvLists.Nodes.Clear();
                tvLists.Nodes.AddRange(DataList.GetBookList(BookSortMode.ByName, GetShowListModel(), true));
                BindAllTreeViewNodesToSearchComboBox();
                treeListOrginalNode = new TreeNode[tvLists.Nodes.Count];
                tvLists.Nodes.CopyTo(treeListOrginalNode, 0);
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// Same steps as the by-name handler, for grouping by author.
        /// </summary>
        private void tpAllBook_tsmiAuthorName_Click(object sender, EventArgs e)
        {
            if (CurrentShowBookListMode != ShowBookListMode.ByAuthorName)
            {
                btnListMode.TextCode = (sender as SToolStripMenuItem).TextCode;

                SelectShowMode(sender);
                ShowBookList_ByAuthorName();
                CurrentShowBookListMode = ShowBookListMode.ByAuthorName;
                ResetSearchText();
            }
        }

        private void ShowBookList_ByAuthorName()
        {
            try
            {
                tvLists.Nodes.Clear();
                tvLists.Nodes.AddRange(DataList.GetBookList(BookSortMode.ByAuthor, GetShowListModel(), true));
                BindAllTreeViewNodesToSearchComboBox();
                treeListOrginalNode = new TreeNode[tvLists.Nodes.Count];
                tvLists.Nodes.CopyTo(treeListOrginalNode, 0);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same steps as the by-name handler, for grouping by subject.
        /// </summary>
        private void tpAllBook_tsmiBookSubject_Click(object sender, EventArgs e)
        {
            if (CurrentShowBookListMode != ShowBookListMode.BySubject)
            {
                btnListMode.TextCode = (sender as SToolStripMenuItem).TextCode;

                SelectShowMode(sender);
                ShowBookList_ByBookSubject();
                CurrentShowBookListMode = ShowBookListMode.BySubject;
                ResetSearchText();
            }
        }
        private void ShowBookList_ByBookSubject()
        {
            try
            {
                tvLists.Nodes.Clear();
                tvLists.Nodes.AddRange(DataList.GetBookList(BookSortMode.BySubject, GetShowListModel(), true));
                BindAllTreeViewNodesToSearchComboBox();
                treeListOrginalNode = new TreeNode[tvLists.Nodes.Count];
                tvLists.Nodes.CopyTo(treeListOrginalNode, 0);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Clears the old highlight, shows the chosen item's image and text on the mode button, and
        /// paints the chosen item SkyBlue.
        /// </summary>
        private void SelectShowMode(object sender)
        {
            contextMenuStripShowMode_ClearItemsBackcolor();
            btnListMode.Image = (sender as ToolStripMenuItem).Image;
            btnListMode.Text = (sender as ToolStripMenuItem).Text;
            (sender as ToolStripMenuItem).BackColor = Color.SkyBlue;
        }

        /// <summary>
        /// Clearing a non-empty box raises TextChanged, which restarts the timer. Disabling the
        /// timer afterwards cancels that restart, so no search runs on the emptied text.
        /// </summary>
        private void ResetSearchText()
        {
            txtSearch.Text = "";
            SearchTimer.Enabled = false;
        }
        private void contextMenuStripShowMode_ClearItemsBackcolor()
        {
            foreach (object obj in contextMenuStripShowMode.Items)
            {
                if (obj is ToolStripMenuItem)
                    (obj as ToolStripMenuItem).BackColor = contextMenuStripShowMode.BackColor;
            }
        }
        #endregion

        #region Search

        private TreeNode[] treeListOrginalNode = null;
        private List<string> allNodeText = new List<string>();

        /// <summary>
        /// Rebuilds allNodeText from the whole tree and hands a fresh array to bindSource. The
        /// DataSource is set to null before the list is refilled.
        /// </summary>
        private void BindAllTreeViewNodesToSearchComboBox()
        {
            allNodeText.Clear();
            bindSource.DataSource = null;
            GetAllTreeViewNodesText(tvLists.Nodes);
            bindSource.DataSource = allNodeText.ToArray();
            SearchTimer.Enabled = false;
        }
        /// <summary>
        /// Walks the tree in pre-order. A parent A with children B and C yields A, B, C.
        /// </summary>
        private void GetAllTreeViewNodesText(TreeNodeCollection nodes)
        {
            foreach (TreeNode nd in nodes)
            {
                allNodeText.Add(nd.Text);
                if (nd.Nodes.Count > 0)
                {
                    GetAllTreeViewNodesText(nd.Nodes);
                }
            }
        }

        /// <summary>
        /// Always returns OnlyShowAvailableTextBook, so every list built by this form uses that
        /// model.
        /// </summary>
        private ShowListModel GetShowListModel()
        {
            return ShowListModel.OnlyShowAvailableTextBook;
        }

        BindingSource bindSource = new BindingSource();
        List<TreeNode> selectedTreeNodes = new List<TreeNode>();
        /// <summary>
        /// Three cases on the trimmed text. Empty text rebuilds the full list in the current mode.
        /// Text that int.TryParse accepts, such as "123", searches by book code. Anything else,
        /// such as "12 ab", searches words, with one form of the yeh letter swapped for another so
        /// it matches the same swap applied to node text.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
            {
                SearchTimer.Enabled = false;
                RefreshBookList();
            }
            else
            {
                int bookCodeNumber;
                if (int.TryParse(txtSearch.Text.Trim(), out bookCodeNumber))
                {
                    SearchTimer.Enabled = false;
                    resultNode = new List<TreeNode>();
                    GetSearchResult_BookCode(treeListOrginalNode, txtSearch.Text.Trim());
                    tvLists.Nodes.Clear();
                    tvLists.Nodes.AddRange(resultNode.ToArray());
                }
                else
                {
                    selectedTreeNodes.Clear();
                    SearchKey(txtSearch.Text.Replace("ی", "ي"), SearchMode.AllWords);
                    SearchTimer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// SearchKey is called only with AllWords in this class.
        /// </summary>
        enum SearchMode
        { OneWord, AllWords }

        List<TreeNode> resultNode = new List<TreeNode>();
        string[] searchKeys = null;

        /// <summary>
        /// For "tafsir  quran", RemoveEmptyEntries drops the extra space and gives the keys
        /// ["tafsir", "quran"]. The tree is then replaced with the matching clones taken from
        /// treeListOrginalNode.
        /// </summary>
        private void SearchKey(string key, SearchMode searchMode)
        {
            key = key.Trim();
            // OneWord keeps the trimmed text as a single key, while AllWords splits it into the
            // words between spaces.
            searchKeys = (searchMode == SearchMode.OneWord) ? new string[] { key } : key.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            resultNode = new List<TreeNode>();
            GetSearchResult(treeListOrginalNode);
            tvLists.Nodes.Clear();
            tvLists.Nodes.AddRange(resultNode.ToArray());
        }

        /// <summary>
        /// Nodes of type Orginal are never tested themselves but are always descended into.
        /// Unmatched nodes of other types are descended into as well.
        /// </summary>
        private void GetSearchResult(TreeNode[] nodes)
        {
            foreach (TreeNode nd in nodes)
            {
                bool matched = false;
                if ((nd as STreeNode).NodeType != STreeNodeType.Orginal)
                {
                    foreach (string s in searchKeys)
                    {
                        // A node matches when it contains any one key.
                        if (nd.Text.Replace("ی", "ي").Contains(s))
                        {
                            // Clone keeps the original node in its own parent, because a node
                            // already in a tree can't be added to another. The clone carries its
                            // subtree, so a matching parent brings all its children, and they are
                            // not searched again.
                            resultNode.Add(nd.Clone() as TreeNode);
                            matched = true;
                            break;
                        }
                    }
                }
                // The child collection is copied to an array because the recursive call takes a
                // TreeNode[].
                if (matched) continue;
                TreeNode[] subNode = new TreeNode[nd.Nodes.Count];
                nd.Nodes.CopyTo(subNode, 0);
                GetSearchResult(subNode);
            }
        }

        private bool haveCondition_BookCode = false;
        /// <summary>
        /// Compares BookSiteID with the trimmed text as strings, so "007" does not match "7". A
        /// matching node is cloned with its subtree, and its children are not searched. The flag is
        /// a field that is reset at the start of every call, including recursive calls.
        /// </summary>
        private void GetSearchResult_BookCode(TreeNode[] nodes, string bookCode)
        {
            haveCondition_BookCode = false;
            foreach (TreeNode nd in nodes)
            {
                string siteID = (nd as STreeNode).BookSiteID;
                if (siteID == bookCode)
                {
                    haveCondition_BookCode = true;
                    resultNode.Add(nd.Clone() as TreeNode);
                }
                if (nd.Nodes.Count > 0 && !haveCondition_BookCode)
                {
                    TreeNode[] subNode = new TreeNode[nd.Nodes.Count];
                    nd.Nodes.CopyTo(subNode, 0);
                    GetSearchResult_BookCode(subNode, bookCode);
                }
            }
        }

        #endregion

        #region Filter Books By Language With Multi Language
        /// <summary>
        /// Opens the language dialog with the current filter. A cancelled dialog changes nothing.
        /// On confirmation the new filter is stored and the menu is re-marked before books are
        /// reloaded and the list rebuilt.
        /// </summary>
        private void tpAllBook_tsmiLngMultiLanguage_Click(object sender, EventArgs e)
        {
            FrmSelectBookLanguage fsbl = new FrmSelectBookLanguage(Registery.BookLanguageFilter);
            fsbl.ShowDialog();

            if (fsbl.IsSelectedLanguage)
            {
                Registery.BookLanguageFilter = fsbl.SelectedLanguage;
                CheckedLastSelectedBookLanguage();
                Data.LoadBooks();
                RefreshBookList();
            }
        }

        /// <summary>
        /// Rebuilds the tree in the current grouping. This also drops any search result, since each
        /// builder reads the data afresh.
        /// </summary>
        private void RefreshBookList()
        {
            switch (CurrentShowBookListMode)
            {
                case ShowBookListMode.ByBookName:
                    ShowBookList_ByBookName();
                    break;
                case ShowBookListMode.ByAuthorName:
                    ShowBookList_ByAuthorName();
                    break;
                case ShowBookListMode.BySubject:
                    ShowBookList_ByBookSubject();
                    break;
            }
        }

        /// <summary>
        /// Same steps as Tsmi_FilterLanguage_Click; this item's Tag is "all".
        /// </summary>
        private void tpAllBook_tsmiLngAllLanguage_Click(object sender, EventArgs e)
        {
            btnSelectedBookLanguage.TextCode = (sender as SToolStripMenuItem).TextCode;

            ResetSearchText();
            PreChangeLanguage();

            // کلیک روی یک مورد انتخاب زبان
            foreach (object obj in contextMenuStripLanguage.Items)
            {
                if (obj is ToolStripMenuItem && obj == sender)
                {
                    ToolStripMenuItem tsmi = obj as ToolStripMenuItem;
                    tsmi.Checked = true;
                    if (tsmi.Tag.ToString() != "all")
                        Registery.BookLanguageFilter = tsmi.Tag.ToString();
                    else
                        Registery.BookLanguageFilter = "all";
                    Data.LoadBooks();
                    Set_btnSelectedBookLanguage_ImageAndText();
                    RefreshBookList();
                    break;
                }
            }
        }
        /// <summary>
        /// The language filter as it was on load.
        /// </summary>
        string previousSelectedLanguage;
        /// <summary>
        /// Runs on every close, including OK. A language picked in this form therefore lasts only
        /// while the form is open, and books are reloaded only if the filter actually changed.
        /// </summary>
        private void FrmSelectBookForSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Registery.BookLanguageFilter != previousSelectedLanguage)
            {
                Registery.BookLanguageFilter = previousSelectedLanguage;
                Data.LoadBooks();
            }
        }

        #endregion

        #region Filter Books By Selected Cheked Books
        /// <summary>
        /// Setting TreeNode.Checked in code raises AfterCheck again. While this flag is set, those
        /// nested events return at once, so only the user's own check change propagates.
        /// </summary>
        private bool checkedChangedByChildNode_flag = false;
        /// <summary>
        /// For example, checking a parent P with children a and b checks a and b, then walks up
        /// from P, checking each ancestor whose children include a checked node.
        /// </summary>
        private void tvLists_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (checkedChangedByChildNode_flag) return;

            // Update all child nodes to match the parent's checked state
            checkedChangedByChildNode_flag = true;
            CheckChildNodesHierarchical(e.Node, e.Node.Checked);
            checkedChangedByChildNode_flag = false;

            // Check if all parent nodes should be checked if any of their children are checked
            checkedChangedByChildNode_flag = true;
            CheckParentNodesHierarchical(e.Node);
            checkedChangedByChildNode_flag = false;
        }

        private void CheckChildNodesHierarchical(TreeNode node, bool checkState)
        {
            SetTreeNodeCheck(node, checkState);

            foreach (TreeNode childNode in node.Nodes)
            {
                CheckChildNodesHierarchical(childNode, checkState);
            }
        }

        /// <summary>
        /// A parent becomes checked if any of its children is checked, and unchecked only when none
        /// are. Unchecking b while a stays checked leaves the parent checked. The recursion stops
        /// at a root node, whose Parent is null.
        /// </summary>
        private void CheckParentNodesHierarchical(TreeNode node)
        {
            if (node.Parent != null)
            {
                bool anyChildChecked = false;

                foreach (TreeNode siblingNode in node.Parent.Nodes)
                {
                    if (siblingNode.Checked)
                    {
                        anyChildChecked = true;
                        break;
                    }
                }

                SetTreeNodeCheck(node.Parent, anyChildChecked);

                CheckParentNodesHierarchical(node.Parent);
            }
        }

        /// <summary>
        /// Besides the check and the colour, Book and Author nodes write their state into
        /// DataList.Books_Checked or DataList.Authors_Checked at the index Convert.ToInt32 makes
        /// from the site ID. A site ID that is not a number makes that call throw. Other node types
        /// change only their check and colour. Every node is cast to STreeNode.
        /// </summary>
        private void SetTreeNodeCheck(TreeNode node, bool checkState)
        {
            node.Checked = checkState;

            if (checkState)
                node.BackColor = Color.LightBlue;
            else
                node.BackColor = Color.WhiteSmoke;

            // Update the corresponding data structures based on the node's type and checked state
            if ((node as STreeNode).NodeType == STreeNodeType.Book)
            {
                int bookSiteID = Convert.ToInt32((node as STreeNode).BookSiteID);
                DataList.Books_Checked[bookSiteID] = node.Checked;
            }

            if ((node as STreeNode).NodeType == STreeNodeType.Author)
            {
                if (node.Checked)
                    node.BackColor = Color.LightBlue;
                else
                    node.BackColor = Color.WhiteSmoke;

                int authorSiteID = Convert.ToInt32((node as STreeNode).AuthorSiteID);
                DataList.Authors_Checked[authorSiteID] = node.Checked;
            }
        }

        private void tvLists_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tvLists_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }
        /// <summary>
        /// Held as object and cast back to bool[] in btnCancel_Click.
        /// </summary>
        object _lastCheckedBookArray = null;
        object _lastCheckedAuthorArray = null;
        object _lastCheckedCategorieArray = null;

        #endregion 

        #region btn Ok & btn Cancel
        /// <summary>
        /// Keeps every check made in the form. FrmSelectBookForSearch_FormClosing still restores
        /// the language filter.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the three checked arrays from the load-time snapshots before closing. Closing
        /// then restores the language filter as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DataList.Books_Checked = (bool[])_lastCheckedBookArray;
            DataList.Authors_Checked = (bool[])_lastCheckedAuthorArray;
            DataList.Categories_Checked = (bool[])_lastCheckedCategorieArray;
            Close();
        }
        #endregion



    }
}
