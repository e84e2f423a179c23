/*
 * A list view column header that carries an integer TextCode property.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SColumnHeader : ColumnHeader
    {
        public int TextCode { get; set; }
    }
}
