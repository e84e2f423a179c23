/*
 * A message dialog that lays itself out in code from a width the caller gives. The constructor
 * sets the title, text, icon and Cancel visibility, then runs SetControlsTextAndFont, and calls
 * ArrangeControls last. ArrangeControls measures the wrapped text, places the label, icon and
 * buttons, and sets the window size from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// The program's message box: the text beside an icon of the given kind, and OK, or OK and
    /// Cancel when withCancel is true. ShowDialog returns DialogResult.OK only when OK is pressed.
    /// The text wraps inside the given width and the window grows to fit it.
    /// </summary>
    public class FrmMessage : FormWithMessageAndMultiLanguageSet
    {
        /// <summary>
        /// The gap between the controls and the window edges, and between neighbouring controls.
        /// </summary>
        private const int _margin = 12;
        private const int _iconSize = 48;
        private System.ComponentModel.IContainer components = null;
        private PictureBox picBoxIcon;
        private Label lblText;
        private SButton btnOK;
        private SButton btnCancel;

        public FrmMessage(string text, bool withCancel, int width, string title, MessageIcon icon)
        {
            InitializeComponent();
            this.Text = title;
            lblText.Text = text;
            picBoxIcon.Image = GetIcon(icon).ToBitmap();
            btnCancel.Visible = withCancel;
            // Esc presses Cancel, or OK when there is no Cancel.
            this.CancelButton = withCancel ? btnCancel : btnOK;
            SetControlsTextAndFont(this);
            ArrangeControls(width);
        }

        private static Icon GetIcon(MessageIcon icon)
        {
            switch (icon)
            {
                case MessageIcon.Question:
                    return SystemIcons.Question;
                case MessageIcon.Warning:
                    return SystemIcons.Warning;
                case MessageIcon.Error:
                    return SystemIcons.Error;
                default:
                    // Any other value, including the MessageIcon.Success that callers pass, shows
                    // the information icon.
                    return SystemIcons.Information;
            }
        }

        /// <summary>
        /// The icon sits on the right (the form is right to left), the text fills the rest of the
        /// width and the buttons sit under both, OK first from the right.
        /// </summary>
        private void ArrangeControls(int width)
        {
            // Three margins: left, between text and icon, and right. For a width of 450 the text
            // gets 450 - 48 - 36 = 366 pixels.
            int textWidth = width - _iconSize - 3 * _margin;
            // A proposed height of 0 leaves the height free, so the text wraps at textWidth and is
            // measured as tall as it needs to be.
            Size textSize = TextRenderer.MeasureText(lblText.Text, lblText.Font, new Size(textWidth, 0), TextFormatFlags.WordBreak | TextFormatFlags.RightToLeft);
            // At least the icon's height, so a one-line message still leaves room for the 48-pixel
            // icon.
            int textHeight = Math.Max(_iconSize, textSize.Height);
            lblText.SetBounds(_margin, _margin, textWidth, textHeight);
            picBoxIcon.SetBounds(width - _margin - _iconSize, _margin, _iconSize, _iconSize);
            // The buttons go one margin below the text; with a 48-pixel text they start at 24 + 48
            // = 72.
            int buttonTop = 2 * _margin + textHeight;
            btnOK.Location = new Point(width - _margin - btnOK.Width, buttonTop);
            // Cancel sits 6 pixels left of OK. It is placed even when it is hidden.
            btnCancel.Location = new Point(btnOK.Left - 6 - btnCancel.Width, buttonTop);
            // The window height is buttonTop, plus the button height, plus a margin: with a
            // 48-pixel text that is 72 + 34 + 12 = 118.
            this.ClientSize = new Size(width, buttonTop + btnOK.Height + _margin);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picBoxIcon = new PictureBox();
            this.lblText = new Label();
            this.btnOK = new SButton();
            this.btnCancel = new SButton();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picBoxIcon
            // 
            this.picBoxIcon.Name = "picBoxIcon";
            this.picBoxIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picBoxIcon.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.Font = new Font("Tahoma", 10F);
            this.lblText.Name = "lblText";
            this.lblText.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Tahoma", 10F);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(110, 34);
            this.btnOK.TabIndex = 0;
            this.btnOK.TextCode = 1420;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Tahoma", 10F);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TextCode = 1421;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmMessage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.picBoxIcon);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessage";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picBoxIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
