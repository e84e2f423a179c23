/*
 * A tree node that carries a node type, book, author and category IDs, and a stored parent
 * reference. Clone copies all of them onto the new node.
 */
using System.Windows.Forms;

namespace Alvobex
{
    class STreeNode : TreeNode
    {
        #region Constructor
        public STreeNode()
            : base()
        {
        }
        public STreeNode(string nodeName)
            : base(nodeName)
        {

        }
        #endregion

        // added 2012-11-18
        public override object Clone()
        {
            // The cast holds because TreeNode.Clone creates an instance of the node's own runtime
            // type. That needs the parameterless constructor to stay.
            STreeNode clone = (STreeNode)base.Clone();

            clone.NodeType = this.NodeType;
            clone.BookSiteID = this.BookSiteID;
            clone.AuthorSiteID = this.AuthorSiteID;
            clone.CategorieSiteID = this.CategorieSiteID;
            // This copies the reference, so the clone names the same node as the original rather
            // than its own tree parent.
            clone.ParentNode = this.ParentNode;
            return clone;
        }

        #region Property

        // added 2012-11-18
        public STreeNodeType NodeType { get; set; }
        public string BookSiteID { get; set; }
        public string AuthorSiteID { get; set; }
        public string CategorieSiteID { get; set; }
        public TreeNode ParentNode { get; set; }
        #endregion
    }
}
