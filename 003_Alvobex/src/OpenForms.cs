using System.Collections.Generic;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// The screens open in the main window, in the order they were opened (FrmSwitchForms lists them).
    /// </summary>
    static class OpenForms
    {
        private static List<Form> _openForms = new List<Form>();

        public static void RegisterOpenForm(Form frm)
        {
            _openForms.Add(frm);
        }

        public static void RemoveOpenForm(Form frm)
        {
            _openForms.Remove(frm);
        }

        public static Form[] GetOpenFormArray()
        {
            return _openForms.ToArray();
        }
    }
}
