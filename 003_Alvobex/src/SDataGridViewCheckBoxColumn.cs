/*
 * A grid check box column with an integer TextCode; its constructor only calls the base one.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public SDataGridViewCheckBoxColumn()
            : base()
        { }
        public int TextCode { get; set; }
    }
}
