/*
 * Shows one note read-only. The constructor fills the subject, date and title labels, and the body
 * is loaded later in the Shown handler. The handler tries the stored RTF first and falls back to
 * the unformatted body when the editor's plain text does not match it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows one note read-only.
    /// </summary>
    public class FrmShowNotes : FormWithMessageAndMultiLanguageSet
    {
        /// <summary>
        /// Kept so the Shown handler can read the body after construction.
        /// </summary>
        private Note _note;
        private SLabel lblSubject;
        private Label lblSubjectValue;
        private SLabel lblDate;
        private Label lblDateValue;
        private SLabel lblTitle;
        private Label lblTitleValue;
        private Editor editor;
        private SButton btnClose;

        public FrmShowNotes(Note note)
        {
            InitializeComponent();
            _note = note;
            // The font is set before the text: Mono's RichTextBox throws when the font of Persian
            // text it already holds is changed.
            SetControlsTextAndFont(this);
            editor.ShowOnly = true;
            lblSubjectValue.Text = note.SubjectName;
            // The register date is shown in the Shamsi calendar, with the calendar's name.
            lblDateValue.Text = Tools.GetDate(DateShowMode.WhitCalendarName, note.RegisterDate, Calendars.Shamsi);
            lblTitleValue.Text = note.Title;
        }

        /// <summary>
        /// The stored RTF is given once the rich text box is on screen: set before, Mono's
        /// RichTextBox keeps the text and drops its formatting.
        /// </summary>
        private void FrmShowNotes_Shown(object sender, EventArgs e)
        {
            // A body that does not start with "{\rtf" never goes into RtfText. The editor's plain
            // text then differs from the unformatted body, so the check below puts the plain text
            // in.
            if (_note.Body.StartsWith("{\\rtf"))
                editor.RtfText = _note.Body;
            // Mono's RichTextBox writes non-Latin text into its RTF wrongly; the plain text is shown then.
            if (editor.UnformattedText.Trim() != _note.UnformattedBody.Trim())
                editor.UnformattedText = _note.UnformattedBody;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape reaches this too, because btnClose is the form's CancelButton.
            Close();
        }

        private void InitializeComponent()
        {
            this.lblSubject = new SLabel();
            this.lblSubjectValue = new Label();
            this.lblDate = new SLabel();
            this.lblDateValue = new Label();
            this.lblTitle = new SLabel();
            this.lblTitleValue = new Label();
            this.editor = new Editor();
            this.btnClose = new SButton();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSubject.Location = new Point(688, 12);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(100, 26);
            this.lblSubject.TextAlign = ContentAlignment.MiddleRight;
            this.lblSubject.TextCode = 1492;
            // 
            // lblSubjectValue
            // 
            this.lblSubjectValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSubjectValue.Location = new Point(400, 12);
            this.lblSubjectValue.Name = "lblSubjectValue";
            this.lblSubjectValue.Size = new Size(282, 26);
            this.lblSubjectValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.lblDate.Location = new Point(294, 12);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(100, 26);
            this.lblDate.TextAlign = ContentAlignment.MiddleRight;
            this.lblDate.TextCode = 1500;
            // 
            // lblDateValue
            // 
            this.lblDateValue.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.lblDateValue.Location = new Point(12, 12);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new Size(276, 26);
            this.lblDateValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitle.Location = new Point(688, 44);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(100, 26);
            this.lblTitle.TextAlign = ContentAlignment.MiddleRight;
            this.lblTitle.TextCode = 1493;
            // 
            // lblTitleValue
            // 
            this.lblTitleValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitleValue.Location = new Point(12, 44);
            this.lblTitleValue.Name = "lblTitleValue";
            this.lblTitleValue.Size = new Size(670, 26);
            this.lblTitleValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // editor
            // 
            this.editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.editor.Location = new Point(12, 80);
            this.editor.Name = "editor";
            this.editor.Size = new Size(776, 360);
            this.editor.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.Location = new Point(12, 452);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 36);
            this.btnClose.TabIndex = 0;
            this.btnClose.TextCode = 1501;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmShowNotes
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblSubjectValue);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblDateValue);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTitleValue);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FrmShowNotes";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 1499;
            this.Shown += new EventHandler(this.FrmShowNotes_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
