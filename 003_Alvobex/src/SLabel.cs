/*
 * A label with an integer TextCode; CustomLabel derives from it.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SLabel : Label
    {
        public int TextCode { get; set; }
    }
}
