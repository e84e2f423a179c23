/*
 * A form base class that suspends layout on one window message and resumes it on two others. On
 * every other message it calls ShowScrollBar before passing the message on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Media;
using System.Windows.Forms;

namespace Alvobex
{
    public class BaseForm : FormWithMessageAndMultiLanguageSet
    {
        /// <summary>
        /// Imported from user32; its return value is ignored.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int ShowScrollBar(IntPtr hWnd, int wBar, int bShow);

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x231:
                    this.SuspendLayout();
                    base.WndProc(ref m);
                    break;
                case 0x232:
                    this.ResumeLayout();
                    base.WndProc(ref m);
                    break;
                case 0x03:
                    this.ResumeLayout();
                    base.WndProc(ref m);
                    break;
                default:
                    // Hide Scroll Bar
                    ShowScrollBar(this.Handle, 0x3, 0x0);
                    base.WndProc(ref m);
                    break;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            // BaseForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.ResumeLayout(false);

        }

        private void BaseForm_Load(object sender, EventArgs e)
        {

        }
    }
}
