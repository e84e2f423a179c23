/*
 * Shows a book's text by section. Load builds a two-level tree of sections and their chapters,
 * with each node's Tag holding its BookIndex. Selecting a node runs ShowIndex, which renders that
 * index's RTF into the read-only box. ShowSearchResult maps a book-wide position to a node and a
 * selection. The font button re-renders every open text-book form. Load and FormClosed record and
 * unrecord the book the same way the PDF viewer does.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// The text viewer of one book (an MDI child): the index tree and the chosen section's text.
    /// </summary>
    public class FrmShowTextBook : BaseForm
    {
        /// <summary>
        /// May be null. ShowIndex checks it and uses it only for the text direction.
        /// </summary>
        private Book _book;
        private Panel pnlTools;
        private SButton btnSelectFont;
        private SButton btnSaveRtf;
        private TreeView tvIndex;
        private Splitter splitter1;
        private RichTextBox rtbText;
        public BookText CurrentBookText { get; private set; }

        /// <summary>
        /// The generic walk skips this form, so it sets its own font and texts.
        /// </summary>
        public void SetControlsTextAndFont()
        {
            // rtbText is not passed; ShowIndex sets its font from Registery.TextViewFont instead.
            SetControlsTextAndFont(this);
            SetControlsTextAndFont(pnlTools);
            SetControlsTextAndFont(tvIndex);
            this.Text = CurrentBookText.BookName;
        }

        public FrmShowTextBook(BookText bookText, Book book)
        {
            InitializeComponent();
            CurrentBookText = bookText;
            _book = book;
        }

        private void FrmShowTextBook_Load(object sender, EventArgs e)
        {
            // Removed again in FormClosed under the same Book_SiteID.
            OpenBooks.OpenTextBooks_SiteIDs.Add(CurrentBookText.Book_SiteID);
            OpenForms.RegisterOpenForm(this);
            Program.MainForm.AddToOpenBookMenu(this);
            Program.MainForm.SetFormToTaskBar(this, CurrentBookText.BookName);
            SetControlsTextAndFont();
            foreach (BookIndex index in CurrentBookText.BookIndexes)
            {
                TreeNode node = tvIndex.Nodes.Add(index.IndexName);
                node.Tag = index;
                // Only two levels are added; Indexes under a chapter do not appear in the tree.
                foreach (BookIndex chapter in index.Indexes)
                    node.Nodes.Add(chapter.IndexName).Tag = chapter;
            }
            tvIndex.ExpandAll();
            // Selecting the first node raises AfterSelect, so the first section shows at once. A
            // book with no indexes leaves the box empty.
            if (tvIndex.Nodes.Count > 0)
                tvIndex.SelectedNode = tvIndex.Nodes[0];
        }

        private void FrmShowTextBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            OpenBooks.OpenTextBooks_SiteIDs.Remove(CurrentBookText.Book_SiteID);
            OpenForms.RemoveOpenForm(this);
            Program.MainForm.CloseOpenBookMenu(this);
        }

        private void tvIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowIndex();
        }

        /// <summary>
        /// The section's stored RTF body takes its fonts and colours from the header made now, so a
        /// changed setting shows on the next call. English and Malay books run left to right, as
        /// in the book list's abstract.
        /// </summary>
        private void ShowIndex()
        {
            // Happens when the tree is empty.
            if (tvIndex.SelectedNode == null)
                return;
            string rtf = HtmlToRTF.GetRtfHeader(new HtmlToRTF.RtfHeaderOption()) + (tvIndex.SelectedNode.Tag as BookIndex).RTFText + "}";
            // Turns right-aligned right-to-left paragraphs into left-aligned left-to-right ones,
            // e.g. "\qr" becomes "\ql".
            if (_book != null && (_book.Language == "en" || _book.Language == "my"))
                rtf = rtf.Replace(@"\qr", @"\ql").Replace(@"\rtlpar", @"\ltrpar");
            // Both settings are read again on each call, so a changed setting applies on the next
            // render.
            rtbText.BackColor = Registery.TextViewerBackgroundColor;
            rtbText.Font = Registery.TextViewFont;
            rtbText.Rtf = rtf;
            // Puts the caret at the start, so each section opens at its top.
            rtbText.Select(0, 0);
            rtbText.ScrollToCaret();
        }

        /// <summary>
        /// A search position counts from the start of the book (BookIndex.SearchInParagraph): it lies
        /// in the last section that starts before it, one past that section's start.
        /// </summary>
        public void ShowSearchResult(SearchResult result)
        {
            TreeNode found = null;
            // Every node is checked in tree order and the last match wins. For sections starting
            // at 0 and 500 with a chapter at 520, position 530 picks the chapter. Because the test
            // is strict, a position equal to a start falls in the node before it.
            foreach (TreeNode node in tvIndex.Nodes)
            {
                if ((node.Tag as BookIndex).Index_StartIndex < result.Founded_StartIndex)
                    found = node;
                foreach (TreeNode child in node.Nodes)
                    if ((child.Tag as BookIndex).Index_StartIndex < result.Founded_StartIndex)
                        found = child;
            }
            if (found == null)
                return;
            // Selecting the node raises AfterSelect, which loads its text before the Select below
            // indexes into it.
            tvIndex.SelectedNode = found;
            // Turns the book-wide position into an offset inside the section: 530 − 520 − 1 = 9,
            // selecting KeyName.Length characters from there.
            rtbText.Select(result.Founded_StartIndex - (found.Tag as BookIndex).Index_StartIndex - 1, result.KeyName.Length);
            rtbText.ScrollToCaret();
        }

        private void btnSelectFont_Click(object sender, EventArgs e)
        {
            FrmSelectFont frm = new FrmSelectFont();
            frm.ShowDialog(this);
            if (frm.SettingChanged)
            {
                // Covers every open FrmShowTextBook, this one included. Each one re-renders its
                // selected node with the new settings.
                foreach (Form f in Application.OpenForms)
                    if (f is FrmShowTextBook)
                        (f as FrmShowTextBook).ShowIndex();
            }
        }

        private void btnSaveRtf_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveBook = new SaveFileDialog();
            saveBook.Filter = "Rich Text Format files|*.rtf";
            saveBook.FileName = CurrentBookText.BookName + ".rtf";
            // Cancelling the dialog writes nothing.
            if (saveBook.ShowDialog(this) == DialogResult.OK)
                File.WriteAllText(saveBook.FileName, CurrentBookText.GetRtf());
        }

        private void InitializeComponent()
        {
            this.pnlTools = new Panel();
            this.btnSelectFont = new SButton();
            this.btnSaveRtf = new SButton();
            this.tvIndex = new TreeView();
            this.splitter1 = new Splitter();
            this.rtbText = new RichTextBox();
            this.pnlTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.btnSaveRtf);
            this.pnlTools.Controls.Add(this.btnSelectFont);
            this.pnlTools.Dock = DockStyle.Top;
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Padding = new Padding(3);
            this.pnlTools.Size = new System.Drawing.Size(800, 40);
            // 
            // btnSelectFont
            // 
            this.btnSelectFont.Dock = DockStyle.Right;
            this.btnSelectFont.Name = "btnSelectFont";
            this.btnSelectFont.Size = new System.Drawing.Size(150, 34);
            this.btnSelectFont.Text = "انتخاب قلم";
            this.btnSelectFont.TextCode = 1430;
            this.btnSelectFont.Click += new EventHandler(this.btnSelectFont_Click);
            // 
            // btnSaveRtf
            // 
            this.btnSaveRtf.Dock = DockStyle.Right;
            this.btnSaveRtf.Name = "btnSaveRtf";
            this.btnSaveRtf.Size = new System.Drawing.Size(150, 34);
            this.btnSaveRtf.Text = "ذخیره متن";
            this.btnSaveRtf.TextCode = 1431;
            this.btnSaveRtf.Click += new EventHandler(this.btnSaveRtf_Click);
            // 
            // tvIndex
            // 
            this.tvIndex.Dock = DockStyle.Right;
            this.tvIndex.HideSelection = false;
            this.tvIndex.Name = "tvIndex";
            this.tvIndex.RightToLeft = RightToLeft.Yes;
            this.tvIndex.Size = new System.Drawing.Size(260, 460);
            this.tvIndex.AfterSelect += new TreeViewEventHandler(this.tvIndex_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Right;
            this.splitter1.Name = "splitter1";
            // 
            // rtbText
            // 
            this.rtbText.Dock = DockStyle.Fill;
            this.rtbText.HideSelection = false;
            this.rtbText.Name = "rtbText";
            this.rtbText.ReadOnly = true;
            // 
            // FrmShowTextBook
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.rtbText);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tvIndex);
            this.Controls.Add(this.pnlTools);
            this.Name = "FrmShowTextBook";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmShowTextBook_Load);
            this.FormClosed += new FormClosedEventHandler(this.FrmShowTextBook_FormClosed);
            this.pnlTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
