/*
 * A link label that adds an integer TextCode property and nothing else.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SLinkLabel : LinkLabel
    {
        public int TextCode { get; set; }
    }
}
