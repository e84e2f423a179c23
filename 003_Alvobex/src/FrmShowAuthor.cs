/*
 * Fills the form from an Author: its name becomes both the window title and the heading, its image
 * fills the picture, and its HTML body is converted to RTF. HTML entities are removed before the
 * conversion, and after the RTF header and the converted text a closing brace ends the RTF
 * document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows an author's name, picture and biography.
    /// </summary>
    public class FrmShowAuthor : FormWithMessageAndMultiLanguageSet
    {
        private Author _author;
        private SLabel lblAuthorName;
        private PictureBox picAuthor;
        private RichTextBox rtbBody;
        private SButton btnClose;

        public FrmShowAuthor(Author author)
        {
            InitializeComponent();
            _author = author;
            // The font is set before the text: Mono's RichTextBox throws when the font of Persian
            // text it already holds is changed.
            SetControlsTextAndFont(this);
            Text = lblAuthorName.Text = author.AuthorName;
            picAuthor.Image = author.GetAuthorImage();
            rtbBody.Rtf = HtmlToRTF.GetRtfHeader(new HtmlToRTF.RtfHeaderOption()) + new HtmlToRTF().GetRtfAndText(Tools.EliminateHtmlEntities(author.Body)).RTF + "}";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// btnClose is also the CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAuthorName = new SLabel();
            this.picAuthor = new PictureBox();
            this.rtbBody = new RichTextBox();
            this.btnClose = new SButton();
            ((System.ComponentModel.ISupportInitialize)(this.picAuthor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAuthorName
            // 
            this.lblAuthorName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblAuthorName.Font = new Font("Nazli", 14.25F, FontStyle.Bold);
            this.lblAuthorName.ForeColor = Color.Navy;
            this.lblAuthorName.Location = new Point(12, 12);
            this.lblAuthorName.Name = "lblAuthorName";
            this.lblAuthorName.RightToLeft = RightToLeft.Yes;
            this.lblAuthorName.Size = new Size(506, 36);
            this.lblAuthorName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picAuthor
            // 
            this.picAuthor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picAuthor.BorderStyle = BorderStyle.FixedSingle;
            this.picAuthor.Location = new Point(528, 12);
            this.picAuthor.Name = "picAuthor";
            this.picAuthor.Size = new Size(160, 210);
            this.picAuthor.SizeMode = PictureBoxSizeMode.Zoom;
            this.picAuthor.TabStop = false;
            // 
            // rtbBody
            // 
            this.rtbBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rtbBody.BackColor = Color.FromArgb(252, 250, 220);
            this.rtbBody.Location = new Point(12, 54);
            this.rtbBody.Name = "rtbBody";
            this.rtbBody.ReadOnly = true;
            this.rtbBody.RightToLeft = RightToLeft.Yes;
            this.rtbBody.Size = new Size(506, 354);
            this.rtbBody.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(568, 372);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 36);
            this.btnClose.TabIndex = 1;
            this.btnClose.TextCode = 227;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmShowAuthor
            // 
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(700, 420);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rtbBody);
            this.Controls.Add(this.picAuthor);
            this.Controls.Add(this.lblAuthorName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShowAuthor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picAuthor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
