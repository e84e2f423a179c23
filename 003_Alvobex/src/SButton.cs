/*
 * A button with an integer TextCode property that this class never reads.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SButton : Button
    {
        public int TextCode { get; set; }
    }
}
