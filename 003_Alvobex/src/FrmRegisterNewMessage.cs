/*
 * One form with two modes, chosen by whether a message is passed. With a message, the title and
 * the editor become read-only, Send is hidden, and the body RTF is loaded in Shown. Without one,
 * Send builds a new MisatixMessage from the title and the editor and saves it remotely. The form
 * closes only after the save succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows a received message, or composes a new one when the message is null (an MDI child).
    /// A new message is sent to the message server.
    /// </summary>
    public class FrmRegisterNewMessage : BaseForm
    {
        /// <summary>
        /// Null in compose mode; Shown reads it to decide whether to load a body.
        /// </summary>
        private MisatixMessage _message;
        private SLabel lblTitle;
        private TextBox txtTitle;
        private Editor editor;
        private SButton btnSend;
        private SButton btnClose;

        public FrmRegisterNewMessage(MisatixMessage message)
        {
            InitializeComponent();
            _message = message;
            this.TextCode = message == null ? 1521 : 1520;
            // The font is set before the text: Mono's RichTextBox throws when the font of Persian
            // text it already holds is changed.
            SetControlsTextAndFont(this);
            if (message != null)
            {
                txtTitle.Text = message.Title;
                txtTitle.ReadOnly = true;
                editor.ShowOnly = true;
                btnSend.Visible = false;
            }
        }

        /// <summary>
        /// The stored RTF is given once the rich text box is on screen: set before, Mono's
        /// RichTextBox keeps the text and drops its formatting.
        /// </summary>
        private void FrmRegisterNewMessage_Shown(object sender, EventArgs e)
        {
            if (_message != null)
                editor.RtfText = _message.Body;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            MisatixMessage message = new MisatixMessage();
            // The messages screen lists only titles that end in a space.
            message.Title = txtTitle.Text.EndsWith(" ") ? txtTitle.Text : txtTitle.Text + " ";
            message.Body = editor.RtfText;
            // Both the RTF and its plain text are stored with the message.
            message.UnformattedBody = editor.UnformattedText;
            // Each send gets a new GUID.
            message.UID = Guid.NewGuid();
            try
            {
                message.SaveToRemoteDataBase();
            }
            catch (Exception)
            {
                // On any save error the form stays open with its content, so the user can send
                // again.
                new FrmMessage(Languages.GetTextByCode(1526), false, 450, this.Text, MessageIcon.Error).ShowDialog(this);
                return;
            }
            new FrmMessage(Languages.GetTextByCode(1525), false, 450, this.Text, MessageIcon.Success).ShowDialog(this);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new SLabel();
            this.txtTitle = new TextBox();
            this.editor = new Editor();
            this.btnSend = new SButton();
            this.btnClose = new SButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitle.Location = new Point(688, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(100, 24);
            this.lblTitle.TextAlign = ContentAlignment.MiddleRight;
            this.lblTitle.TextCode = 1522;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTitle.Location = new Point(12, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(670, 28);
            this.txtTitle.TabIndex = 0;
            // 
            // editor
            // 
            this.editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.editor.Location = new Point(12, 50);
            this.editor.Name = "editor";
            this.editor.Size = new Size(776, 390);
            this.editor.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSend.Location = new Point(668, 452);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(120, 36);
            this.btnSend.TabIndex = 2;
            this.btnSend.TextCode = 1523;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.Location = new Point(12, 452);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 36);
            this.btnClose.TabIndex = 3;
            this.btnClose.TextCode = 1524;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmRegisterNewMessage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmRegisterNewMessage";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.Shown += new EventHandler(this.FrmRegisterNewMessage_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
