/*
 * Deletes the local copies of a list of book tree nodes and shows each outcome in a grid. Load
 * builds one row per book node and sizes the progress bar. Shown then walks the rows, calling
 * DeleteBookOfRow for each and advancing the bar, with Close disabled meanwhile. _deletedCount
 * goes up with each successful deletion, and on closing it decides whether Data.LoadBooks reloads
 * the catalogue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Deletes the local files of the given book nodes. The caller has already asked the user, so
    /// the books are deleted one after another as soon as the window shows; each row then tells
    /// what became of its book.
    /// </summary>
    public class FrmDeleteBooks : FormWithMessageAndMultiLanguageSet
    {
        private List<TreeNode> _booksNodes;
        int _deletedCount = 0;

        private SGroupBox grp1;
        private DataGridView dgvDeleteList;
        private SDataGridViewTextBoxColumn dgvClumRowNumber;
        private SDataGridViewTextBoxColumn dgvClumBookName;
        private SDataGridViewTextBoxColumn dgvClumState;
        private ProgressBar progressBarDelete;
        private SButton btnClose;

        public FrmDeleteBooks(List<TreeNode> booksNodes)
        {
            InitializeComponent();
            _booksNodes = booksNodes;
            SetControlsTextAndFont(this);
        }

        /// <summary>
        /// One row per book node, in the order of the list; other nodes are skipped. The row keeps
        /// its node so the node's icon can follow the deletion.
        /// </summary>
        private void FrmDeleteBooks_Load(object sender, EventArgs e)
        {
            foreach (TreeNode node in _booksNodes)
            {
                // Every node in the list must be an STreeNode, or this cast throws.
                if (((STreeNode)node).NodeType != STreeNodeType.Book) continue;
                // The first cell is a 1-based row number: the row count before the add, plus one.
                // The state cell starts empty and is filled during deletion.
                int index = dgvDeleteList.Rows.Add(dgvDeleteList.Rows.Count + 1, node.Text, "");
                dgvDeleteList.Rows[index].Tag = node;
            }
            // Maximum equals the row count, so one Value++ per row in the Shown loop ends exactly
            // at Maximum. With no book rows it is 0 and the loop doesn't run.
            progressBarDelete.Maximum = dgvDeleteList.Rows.Count;
        }

        private void FrmDeleteBooks_Shown(object sender, EventArgs e)
        {
            // The Esc handler checks this same flag, so neither the button nor Esc closes the
            // window while books are being deleted.
            btnClose.Enabled = false;
            foreach (DataGridViewRow row in dgvDeleteList.Rows)
            {
                DeleteBookOfRow(row);
                progressBarDelete.Value++;
                // The loop runs on the UI thread, so DoEvents lets the grid and the progress bar
                // repaint between books.
                Application.DoEvents();
            }
            dgvDeleteList.ClearSelection();
            btnClose.Enabled = true;
        }

        /// <summary>
        /// A book with no local version is left as it is. Otherwise its text and PDF files are
        /// removed and it is marked unavailable, as the book menu's delete does for one book.
        /// </summary>
        void DeleteBookOfRow(DataGridViewRow row)
        {
            STreeNode node = (STreeNode)row.Tag;
            Book book = Book.GetBook(node.BookSiteID);
            // A null from GetBook and a book with neither text nor PDF both get state 1553, and
            // the node is not changed.
            if (book == null || (!book.AvailableBookText && !book.AvailablePdf))
            {
                row.Cells[2].Value = Languages.GetTextByCode(1553);
                return;
            }
            try
            {
                // The count, the state text, the green row and the node icon change only if
                // DeleteBook returns without throwing. Any exception leaves the node as it was and
                // marks the row red with 1554.
                Book.DeleteBook(book.Book_SiteID);
                _deletedCount++;
                row.Cells[2].Value = Languages.GetTextByCode(1552);
                row.DefaultCellStyle.BackColor = Color.FromArgb(220, 250, 210);
                // The icon becomes the unavailable variant that keeps the book's favourite state.
                // It is set on all three image indexes, so the node looks the same whether
                // selected or not.
                int imageIndex = book.Favorite ? (int)BookImage.UnAv_Faved : (int)BookImage.UnAv_UnFaved;
                node.ImageIndex = imageIndex;
                node.SelectedImageIndex = imageIndex;
                node.StateImageIndex = imageIndex;
                node.Checked = false;
            }
            catch
            {
                row.Cells[2].Value = Languages.GetTextByCode(1554);
                row.DefaultCellStyle.BackColor = Color.FromArgb(250, 205, 205);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The catalogue is reloaded only when a book changed.
        /// </summary>
        private void FrmDeleteBooks_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When no deletion succeeded the reload is skipped, for example when every book had no
            // local files.
            if (_deletedCount != 0) Data.LoadBooks();
        }

        private void FrmDeleteBooks_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Esc before the grid does. Esc closes the window
            // only once the deletion loop has re-enabled the button.
            if (e.KeyCode == Keys.Escape && btnClose.Enabled)
                Close();
        }

        private void InitializeComponent()
        {
            this.grp1 = new SGroupBox();
            this.dgvDeleteList = new DataGridView();
            this.dgvClumRowNumber = new SDataGridViewTextBoxColumn();
            this.dgvClumBookName = new SDataGridViewTextBoxColumn();
            this.dgvClumState = new SDataGridViewTextBoxColumn();
            this.progressBarDelete = new ProgressBar();
            this.btnClose = new SButton();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeleteList)).BeginInit();
            this.SuspendLayout();
            // 
            // grp1
            // 
            this.grp1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grp1.Controls.Add(this.dgvDeleteList);
            this.grp1.Controls.Add(this.progressBarDelete);
            this.grp1.ForeColor = Color.FromArgb(0, 0, 192);
            this.grp1.Location = new Point(8, 6);
            this.grp1.Name = "grp1";
            this.grp1.Size = new Size(616, 400);
            this.grp1.TextCode = 1550;
            // 
            // dgvDeleteList
            // 
            this.dgvDeleteList.AllowUserToAddRows = false;
            this.dgvDeleteList.AllowUserToDeleteRows = false;
            this.dgvDeleteList.AllowUserToResizeRows = false;
            this.dgvDeleteList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDeleteList.BackgroundColor = Color.White;
            this.dgvDeleteList.Columns.AddRange(new DataGridViewColumn[] { this.dgvClumRowNumber, this.dgvClumBookName, this.dgvClumState });
            this.dgvDeleteList.DefaultCellStyle.ForeColor = Color.Black;
            this.dgvDeleteList.Location = new Point(8, 24);
            this.dgvDeleteList.MultiSelect = false;
            this.dgvDeleteList.Name = "dgvDeleteList";
            this.dgvDeleteList.ReadOnly = true;
            this.dgvDeleteList.RowHeadersVisible = false;
            this.dgvDeleteList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeleteList.Size = new Size(600, 340);
            // 
            // dgvClumRowNumber
            // 
            this.dgvClumRowNumber.Name = "dgvClumRowNumber";
            this.dgvClumRowNumber.TextCode = 222;
            this.dgvClumRowNumber.Width = 50;
            // 
            // dgvClumBookName
            // 
            this.dgvClumBookName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvClumBookName.Name = "dgvClumBookName";
            this.dgvClumBookName.TextCode = 223;
            // 
            // dgvClumState
            // 
            this.dgvClumState.Name = "dgvClumState";
            this.dgvClumState.TextCode = 1551;
            this.dgvClumState.Width = 200;
            // 
            // progressBarDelete
            // 
            this.progressBarDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarDelete.Location = new Point(8, 370);
            this.progressBarDelete.Name = "progressBarDelete";
            this.progressBarDelete.Size = new Size(600, 22);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(474, 416);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(150, 40);
            this.btnClose.TextCode = 227;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmDeleteBooks
            // 
            this.ClientSize = new Size(632, 464);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeleteBooks";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TextCode = 176;
            this.Load += new EventHandler(this.FrmDeleteBooks_Load);
            this.Shown += new EventHandler(this.FrmDeleteBooks_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FrmDeleteBooks_FormClosing);
            this.KeyDown += new KeyEventHandler(this.FrmDeleteBooks_KeyDown);
            this.grp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeleteList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
