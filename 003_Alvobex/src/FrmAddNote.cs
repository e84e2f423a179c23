/*
 * Collects a subject, a title and a rich text body, then writes them either as a new note or over
 * the note passed in. Subjects come from Data.NoteSubjectDataTable and are reloaded after the
 * subject manager reports a change. The body is put into the editor only in Shown. On save, a
 * fresh Note is built from the controls and handed back through AddedOrUpdateNewNote with
 * DialogResult OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Adds a note, or edits the given one; a null note means a new note.
    /// </summary>
    public class FrmAddNote : FormWithMessageAndMultiLanguageSet
    {
        private Note _note;
        private SLabel lblSubject;
        private ComboBox cmbSubject;
        private SButton btnSubjects;
        private SLabel lblTitle;
        private TextBox txtTitle;
        private Editor editor;
        private SButton btnSave;
        private SButton btnCancel;

        /// <summary>
        /// The saved note; null while nothing was saved.
        /// </summary>
        public Note AddedOrUpdateNewNote { get; private set; }

        public FrmAddNote(Note note)
        {
            InitializeComponent();
            _note = note;
            // The caption uses code 1490 for a new note and 1491 when editing.
            this.TextCode = note == null ? 1490 : 1491;
            // The font is set before the text: Mono's RichTextBox throws when the font of Persian
            // text it already holds is changed.
            SetControlsTextAndFont(this);
            LoadSubjects();
            if (note != null)
            {
                // The subject is selected only after LoadSubjects has bound the table, so the
                // value has a row to match.
                cmbSubject.SelectedValue = note.Note_SubjectID;
                txtTitle.Text = note.Title;
            }
        }

        /// <summary>
        /// The stored RTF is given once the rich text box is on screen: set before, Mono's
        /// RichTextBox keeps the text and drops its formatting.
        /// </summary>
        private void FrmAddNote_Shown(object sender, EventArgs e)
        {
            if (_note == null)
                return;
            // A body that does not start with the RTF header is not loaded as RTF. The check below
            // then finds the editor's empty text different from the plain body, for example ""
            // against "abc", and fills in the plain body.
            if (_note.Body.StartsWith("{\\rtf"))
                editor.RtfText = _note.Body;
            // Mono's RichTextBox writes non-Latin text into its RTF wrongly; the plain text is shown then.
            if (editor.UnformattedText.Trim() != _note.UnformattedBody.Trim())
                editor.UnformattedText = _note.UnformattedBody;
        }

        private void LoadSubjects()
        {
            // Rebinding clears the selection, so the chosen value is kept and set again
            // afterwards. DataSource is nulled first so the display and value members are set
            // before binding. The combo is bound to a copy, which later reloads of the shared
            // table leave untouched.
            object selected = cmbSubject.SelectedValue;
            Data.LoadNoteSubjects();
            cmbSubject.DataSource = null;
            cmbSubject.DisplayMember = "Name";
            cmbSubject.ValueMember = "Subject_ID";
            cmbSubject.DataSource = Data.NoteSubjectDataTable.Copy();
            if (selected != null)
                cmbSubject.SelectedValue = selected;
        }

        private void btnSubjects_Click(object sender, EventArgs e)
        {
            FrmNoteSubjectManager frm = new FrmNoteSubjectManager();
            frm.ShowDialog(this);
            if (frm.MustRefreshNoteManager)
                LoadSubjects();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The subject is checked before the title, and a title made only of spaces counts as
            // empty.
            if (cmbSubject.SelectedValue == null)
            {
                new FrmMessage(Languages.GetTextByCode(1498), false, 450, this.Text, MessageIcon.Warning).ShowDialog(this);
                return;
            }
            if (txtTitle.Text.Trim() == "")
            {
                new FrmMessage(Languages.GetTextByCode(1497), false, 450, this.Text, MessageIcon.Warning).ShowDialog(this);
                return;
            }
            Note note = new Note();
            note.Note_SubjectID = Convert.ToInt32(cmbSubject.SelectedValue);
            note.SubjectName = cmbSubject.Text;
            note.Title = txtTitle.Text.Trim();
            note.Body = editor.RtfText;
            note.UnformattedBody = editor.UnformattedText;
            if (_note == null)
            {
                note.Save();
            }
            else
            {
                // An edit copies the old note's ID and register date onto the new object before
                // Update.
                note.Note_ID = _note.Note_ID;
                note.RegisterDate = _note.RegisterDate;
                note.Update();
            }
            AddedOrUpdateNewNote = note;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblSubject = new SLabel();
            this.cmbSubject = new ComboBox();
            this.btnSubjects = new SButton();
            this.lblTitle = new SLabel();
            this.txtTitle = new TextBox();
            this.editor = new Editor();
            this.btnSave = new SButton();
            this.btnCancel = new SButton();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSubject.Location = new Point(688, 15);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(100, 24);
            this.lblSubject.TextAlign = ContentAlignment.MiddleRight;
            this.lblSubject.TextCode = 1492;
            // 
            // cmbSubject
            // 
            this.cmbSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSubject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSubject.Location = new Point(138, 12);
            this.cmbSubject.Name = "cmbSubject";
            this.cmbSubject.Size = new Size(544, 28);
            this.cmbSubject.TabIndex = 0;
            // 
            // btnSubjects
            // 
            this.btnSubjects.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnSubjects.Location = new Point(12, 10);
            this.btnSubjects.Name = "btnSubjects";
            this.btnSubjects.Size = new Size(120, 32);
            this.btnSubjects.TabIndex = 5;
            this.btnSubjects.TextCode = 1496;
            this.btnSubjects.UseVisualStyleBackColor = true;
            this.btnSubjects.Click += new EventHandler(this.btnSubjects_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitle.Location = new Point(688, 51);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(100, 24);
            this.lblTitle.TextAlign = ContentAlignment.MiddleRight;
            this.lblTitle.TextCode = 1493;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTitle.Location = new Point(12, 48);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(670, 28);
            this.txtTitle.TabIndex = 1;
            // 
            // editor
            // 
            this.editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.editor.Location = new Point(12, 86);
            this.editor.Name = "editor";
            this.editor.Size = new Size(776, 354);
            this.editor.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(668, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(120, 36);
            this.btnSave.TabIndex = 3;
            this.btnSave.TextCode = 1494;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.Location = new Point(12, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 36);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TextCode = 1495;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmAddNote
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.cmbSubject);
            this.Controls.Add(this.btnSubjects);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.editor);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "FrmAddNote";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.FrmAddNote_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
