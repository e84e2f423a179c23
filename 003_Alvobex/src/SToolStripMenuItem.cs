/*
 * A menu item with an integer TextCode that this class never reads.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace Alvobex
{
    public class SToolStripMenuItem : ToolStripMenuItem
    {
        public int TextCode { get; set; }
    }
}
