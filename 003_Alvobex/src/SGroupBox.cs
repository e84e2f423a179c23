/*
 * A group box that only adds a settable integer TextCode.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SGroupBox : GroupBox
    {
        public int TextCode { get; set; }
    }
}
