/*
 * Font helpers for WinForms: CheckFontExist scans the installed families case-insensitively, and
 * SetFont recursively gives a control and all its descendants the family and size of
 * Registery.ProgramFont while keeping each control's own style.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Update
{
    class Tools
    {
        #region Check Font

        public static bool CheckFontExist(string fontName)
        {
            fontName = fontName.ToLower();
            foreach (FontFamily font in FontFamily.Families)
            {
                if (font.Name.ToLower() == fontName)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Srai UI

        public static void SetFont(Control ctrl)
        {
            try
            {
                // Controls already using the one excluded family are left alone, but their
                // children are still visited below.
                if (ctrl.Font.Name.ToLower() != "calibri")
                    ctrl.Font = new Font(Update.Registery.ProgramFont.Name, Update.Registery.ProgramFont.Size, ctrl.Font.Style);
            }
            catch
            {
                // If the program font's family doesn't offer the control's style, the retry uses
                // Bold; a second failure is ignored.
                try
                {
                    if (ctrl.Font.Name.ToLower() != "calibri")
                        ctrl.Font = new Font(Update.Registery.ProgramFont.Name, Update.Registery.ProgramFont.Size, FontStyle.Bold);
                }
                catch { }
            }

            foreach (Control cr in ctrl.Controls)
            {
                SetFont(cr);
            }
        }

        #endregion
    }
}
