/*
 * A check box that only adds a settable integer TextCode.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SCheckBox : CheckBox
    {
        public int TextCode { get; set; }
    }
}
