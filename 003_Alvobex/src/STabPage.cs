/*
 * A tab page that adds a settable integer TextCode and nothing else.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class STabPage : TabPage
    {
        public int TextCode { get; set; }
    }
}
