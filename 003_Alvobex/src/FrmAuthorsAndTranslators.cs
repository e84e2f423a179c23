/*
 * Shows a searchable tree of authors and, for the selected one, the author's picture, biography
 * and books. The full tree is loaded once on Load and kept in _authorsOrginalNodes. Each search
 * rebuilds the view from clones of matching nodes, and an empty search puts the original nodes
 * back. Typing in the search box only restarts a 500 ms timer, so the search runs on the tick
 * after the user stops typing. The biography is shown in two steps: first as text converted from
 * its HTML, then as the text copied from an off-screen WebBrowser once that page has rendered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Alvobex
{
    public partial class FrmAuthorsAndTranslators : BaseForm
    {
        /// <summary>
        /// The full author tree from DataList. These same node instances are re-added on every
        /// reset, while search results hold clones of them.
        /// </summary>
        TreeNode[] _authorsOrginalNodes;
        Image _defaultImage = null;
        List<TreeNode> selectedTreeNodes = new List<TreeNode>();
        WebBrowser _webBrowser1 = new WebBrowser();

        public FrmAuthorsAndTranslators()
        {
            InitializeComponent();
            SetControlsTextAndFont(this);
        }

        private void FrmAuthorsAndTranslators_Load(object sender, EventArgs e)
        {

            // Kept before any selection replaces the picture, so that authors without an image can
            // fall back to it.
            _defaultImage = tpAuthors_picBoxAuthor.Image;
            _webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;

            this.WindowState = FormWindowState.Maximized;
            // The second tab is an empty leftover; only the authors tab is shown.
            tcBookList.TabPages.Remove(TpUpdateBook);
            _authorsOrginalNodes = DataList.GetAuthors();
            tpAuthors_tvAuthorsLists.Nodes.AddRange(_authorsOrginalNodes);

            // Hooked only after the tree is filled.
            tpAllBook_cmbSearchKey.TextChanged += new EventHandler(tpAllBook_cmbSearchKey_TextChanged);
        }

        void ShowOrginalNodes()
        {
            // Clear must come first, because a TreeNode can belong to only one tree at a time.
            tpAuthors_tvAuthorsLists.Nodes.Clear();
            tpAuthors_tvAuthorsLists.Nodes.AddRange(_authorsOrginalNodes);
        }

        private void tpAllBook_cmbSearchKey_TextChanged(object sender, EventArgs e)
        {
            // Turning the timer off and on restarts its interval, so each keystroke pushes the
            // search another 500 ms later.
            SearchTimer.Enabled = false;
            SearchTimer.Enabled = true;
        }

        private void tpAuthors_tvAuthorsLists_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string id = (e.Node as STreeNode).AuthorSiteID;

            Author _author = Author.GetAuthorByID(id);

            Image authorImage = _author.GetAuthorImage();

            // Overwrites whatever the clipboard held, so a copy that yields nothing reads back as
            // a blank. That blank cleans to empty and shows the fallback text.
            System.Windows.Forms.Clipboard.SetText(" ");

            // The biography is shown from its own text at once. Where the browser renders the page
            // (not under Mono), DocumentCompleted then shows the rendered text in its place.
            ShowAboutAuthor(new HtmlToRTF().GetRtfAndText(Tools.EliminateHtmlEntities(_author.Body)).Text);
            _webBrowser1.DocumentText = _author.Body;

            if (authorImage != null)
            {
                // Calls GetAuthorImage a second time rather than reusing authorImage.
                tpAuthors_picBoxAuthor.Image = _author.GetAuthorImage();
            }
            else
            {
                tpAuthors_picBoxAuthor.Image = _defaultImage;
            }

            ShowAuthorsBooks(id);
        }

        void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

            // The same style is applied to font, p, span and a elements, so all of the biography
            // uses the program font at one size.
            string style = "font-family:" + Registery.ProgramFont.Name + ";font-size:18px; text-align: justify;text-justify: inter-word;";
            _webBrowser1.Document.RightToLeft = true;

            foreach (HtmlElement element in _webBrowser1.Document.GetElementsByTagName("font"))
            {
                element.Style = style;
            }

            foreach (HtmlElement element in _webBrowser1.Document.GetElementsByTagName("p"))
            {
                element.Style = style;
            }

            foreach (HtmlElement element in _webBrowser1.Document.GetElementsByTagName("span"))
            {
                element.Style = style;
            }

            foreach (HtmlElement element in _webBrowser1.Document.GetElementsByTagName("a"))
            {
                element.Style = style;
            }

            foreach (HtmlElement element in _webBrowser1.Document.GetElementsByTagName("a"))
            {
                element.Style = style;
            }

            foreach (HtmlElement element in _webBrowser1.Document.GetElementsByTagName("a"))
            {
                element.SetAttribute("target", "_blank");
            }

            // Selecting all and copying puts the rendered page on the clipboard as plain text,
            // which is read back as the biography.
            _webBrowser1.Document.ExecCommand("SelectAll", false, null);
            _webBrowser1.Document.ExecCommand("Copy", false, null);

            string text = System.Windows.Forms.Clipboard.GetText();

            ShowAboutAuthor(text);
        }

        void ShowAboutAuthor(string text)
        {
            text = this.EliminateFreeLine(text);

            tpAuthors_txtAboutAuthor.Text = text;
            // Puts the caret at the start so the box shows the top of the text.
            tpAuthors_txtAboutAuthor.Select(0, 0);
            tpAuthors_txtAboutAuthor.ScrollToCaret();

            // Checked after cleaning, so a text of only spaces or blank lines counts as empty.
            if (tpAuthors_txtAboutAuthor.Text.Trim() == "")
            {
                string txt = Languages.GetTextByCode(1530);
                tpAuthors_txtAboutAuthor.Text = txt;
            }
        }

        /// <summary>
        /// Trims each line, collapses runs of spaces and drops empty lines, and each kept line ends
        /// with a newline.
        /// </summary>
        string EliminateFreeLine(string text)
        {
            StringReader str = new StringReader(text);
            StringBuilder strBiulder = new StringBuilder();
            string s = "";
            while ((s = str.ReadLine()) != null)
            {
                s = s.Trim();
                // Each pass halves a run of spaces, rounding up, so five passes reduce a run of up
                // to 32 spaces to one (32→16→8→4→2→1). A longer run keeps more than one space.
                s = s.Replace("  ", " ");
                s = s.Replace("  ", " ");
                s = s.Replace("  ", " ");
                s = s.Replace("  ", " ");
                s = s.Replace("  ", " ");
                if (s.Trim() != "" && s.Trim() != Environment.NewLine)
                    strBiulder.AppendLine(s.Trim());
            }

            return strBiulder.ToString();
        }

        private void ShowAuthorsBooks(string authorID)
        {
            List<Book> books = Book.GetBooksByAuthor(authorID);

            // Cleared first so that only the selected author's books are listed.
            tpAuthors_lvUpdateBooks.Items.Clear();

            foreach (Book _book in books)
            {
                ListViewItem item = new ListViewItem();
                item.Text = _book.BookName;
                // Subject_ID may name several subjects ("a|b"); BookCategories holds their names.
                item.SubItems.Add(_book.BookCategories);

                // Index 0 is the single image in imageBook.
                item.ImageIndex = 0;

                tpAuthors_lvUpdateBooks.Items.Add(item);
            }
        }

        private void tpAuthors_lvUpdateBooks_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tpAuthors_cmbSearchAuthorsKey_Enter(object sender, EventArgs e)
        {
            Tools.SwitchToPersianKeyboard();
        }

        private void tpAuthors_cmbSearchAuthorsKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 17)
            {
                tpAllBook_cmbSearchKey.DroppedDown = !tpAllBook_cmbSearchKey.DroppedDown;
            }
        }

        private void tpAllBook_cmbSearchKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The character with code 1740 is replaced by the literal shown before it reaches the
            // box.
            if (e.KeyChar == (char)1740)
            {
                e.KeyChar = 'ی';
            }
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            if (this.tpAllBook_cmbSearchKey.Text.Trim() == "")
            {
                // Each tick disables the timer, so a search runs once per burst of typing.
                SearchTimer.Enabled = false;
                this.ShowOrginalNodes();
            }
            else
            {
                selectedTreeNodes.Clear();

                // The same character swap is applied to the node text in GetSearchResult, so the
                // match does not depend on which form was typed.
                this.SearchKey(this.tpAllBook_cmbSearchKey.Text.Replace("ی", "ي"), tpAllBook_rdoAllWords.Checked ? SearchMode.All : SearchMode.one);

                SearchTimer.Enabled = false;
            }
        }

        void SearchKey(string key, SearchMode searchMode)
        {

            key = key.Trim();
            // In All mode the whole trimmed key must appear as one string; otherwise a node
            // matches any single word. For example, "a b" is searched as "a b" in All mode and as
            // "a" or "b" in the other mode.
            searchKeys = searchMode == SearchMode.All ? new string[] { key } : key.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            resultNode = new List<TreeNode>();

            // searchKeys and resultNode must be set before this call, because GetSearchResult
            // reads both fields.
            GetSearchResult(_authorsOrginalNodes);

            tpAuthors_tvAuthorsLists.Nodes.Clear();
            tpAuthors_tvAuthorsLists.Nodes.AddRange(resultNode.ToArray());
        }

        List<TreeNode> resultNode = new List<TreeNode>();

        string[] searchKeys = null;

        /// <summary>
        /// Walks the whole tree depth first. Every non-Book node whose text contains a key is added
        /// once as a clone, with its children. The walk still descends into matched nodes, so a
        /// match under another match appears twice.
        /// </summary>
        void GetSearchResult(TreeNode[] nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if ((node as STreeNode).NodeType != STreeNodeType.Book)
                {

                    foreach (string searchKey in searchKeys)
                    {
                        if (node.Text.Replace("ی", "ي").Contains(searchKey))
                        {
                            resultNode.Add((node.Clone() as TreeNode));
                            break;
                        }
                    }
                }

                TreeNode[] tns = new TreeNode[node.Nodes.Count];
                node.Nodes.CopyTo(tns, 0);
                GetSearchResult(tns);
            }
        }

        private void tpAllBook_rdoAnyWords_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. Only the newly checked one reruns the current
            // search, and only when the search text is not empty.
            if ((sender as SRadioButton).Checked && this.tpAllBook_cmbSearchKey.Text.Trim() != "")
                SearchTimer.Enabled = true;
        }
    }
}
