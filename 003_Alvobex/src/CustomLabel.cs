/*
 * A label that draws its text with a chosen rendering hint. The TextRenderingHint property stores
 * the hint, and OnPaint puts it on the Graphics before the base label paints.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;


namespace Alvobex
{
    public class CustomLabel : SLabel
    {
        [DefaultValue(System.Drawing.Text.TextRenderingHint.SystemDefault)]
        public System.Drawing.Text.TextRenderingHint TextRenderingHint
        {
            get { return _hint; }
            set { this._hint = value; }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The hint must be set before base.OnPaint so that the base draws with it. Changing
            // the property does not repaint by itself.
            pe.Graphics.TextRenderingHint = this.TextRenderingHint;
            base.OnPaint(pe);
        }
        System.Drawing.Text.TextRenderingHint _hint = System.Drawing.Text.TextRenderingHint.SystemDefault;
    }
}
