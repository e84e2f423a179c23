/*
 * A radio button that carries an integer TextCode property only.
 */
using System.Windows.Forms;

namespace Alvobex
{
    public class SRadioButton : RadioButton
    {
        public int TextCode { get; set; }
    }
}
