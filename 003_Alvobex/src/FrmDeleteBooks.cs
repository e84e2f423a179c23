using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Deletes the local files of the given book nodes.
    /// </summary>
    public class FrmDeleteBooks : FormWithMessageAndMultiLanguageSet
    {
        private List<TreeNode> _booksNodes;

        public FrmDeleteBooks(List<TreeNode> booksNodes)
        {
            InitializeComponent();
            _booksNodes = booksNodes;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDeleteBooks
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmDeleteBooks";
            this.ResumeLayout(false);
        }
    }
}
