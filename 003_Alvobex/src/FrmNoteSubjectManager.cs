/*
 * Manages note subjects in a list filled from Data.NoteSubjectDataTable. LoadSubjects reloads that
 * table and rebuilds the list after every change. Each button handler checks its input, runs its
 * SQL through Execute and then reloads. Selecting a row copies its name into the text box, which
 * Add and Rename both read through GetNewName. Execute is the only place that sets
 * MustRefreshNoteManager.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Adds, renames and deletes note subjects.
    /// </summary>
    public class FrmNoteSubjectManager : FormWithMessageAndMultiLanguageSet
    {
        private SLabel lblName;
        private TextBox txtName;
        private SButton btnAdd;
        private SButton btnRename;
        private SButton btnDelete;
        private ListView lvSubjects;
        private SColumnHeader clmName;
        private SColumnHeader clmCount;
        private SButton btnClose;

        /// <summary>
        /// True when the subjects were changed, so the note manager must reload its notes.
        /// </summary>
        public bool MustRefreshNoteManager { get; private set; }

        public FrmNoteSubjectManager()
        {
            InitializeComponent();
            SetControlsTextAndFont(this);
            LoadSubjects();
        }

        private void LoadSubjects()
        {
            lvSubjects.Items.Clear();
            // The shared table is refreshed first, so the list shows the names and note counts as
            // they are stored now.
            Data.LoadNoteSubjects();
            foreach (DataRow dr in Data.NoteSubjectDataTable.Rows)
            {
                ListViewItem item = new ListViewItem(dr["Name"].ToString());
                item.SubItems.Add(dr["CountOfNotes"].ToString());
                // The subject's ID is kept in Tag. Rename and Delete read it from the selected
                // item for their WHERE clause.
                item.Tag = dr["Subject_ID"];
                lvSubjects.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs one statement on the database; the values are bound by position.
        /// </summary>
        private void Execute(string sql, params object[] values)
        {
            using (OleDbConnection connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (OleDbCommand command = new OleDbCommand(sql))
                {
                    command.Connection = connection;
                    // OleDb ignores parameter names, so the values must be passed in the order
                    // their placeholders appear in the SQL, whatever those placeholders are
                    // called.
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i]);
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            // This line runs only after the statement succeeds. An exception from Open or
            // ExecuteNonQuery leaves Execute before it.
            MustRefreshNoteManager = true;
        }

        /// <summary>
        /// The typed name, or null after telling the user why it can't be used.
        /// </summary>
        private string GetNewName()
        {
            // The name is trimmed, so "  Math " and "Math" count as the same name.
            string name = txtName.Text.Trim();
            int code = 0;
            // An empty name gives message 1508. A name equal, case-sensitively, to any listed
            // subject gives 1509.
            if (name == "")
                code = 1508;
            else
                foreach (ListViewItem item in lvSubjects.Items)
                    if (item.Text == name)
                        code = 1509;
            if (code == 0)
                return name;
            new FrmMessage(Languages.GetTextByCode(code), false, 450, this.Text, MessageIcon.Warning).ShowDialog(this);
            return null;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = GetNewName();
            if (name == null)
                return;
            Execute("INSERT INTO NoteSubjects (Name) VALUES (@Name)", name);
            txtName.Text = "";
            LoadSubjects();
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            if (lvSubjects.SelectedItems.Count == 0)
                return;
            // The duplicate check also covers the selected subject itself, so renaming a subject
            // to its unchanged name is refused with 1509.
            string name = GetNewName();
            if (name == null)
                return;
            // The name is passed first and the ID second, matching the order of the placeholders.
            Execute("UPDATE NoteSubjects SET Name=@Name WHERE Subject_ID=@Subject_ID", name, lvSubjects.SelectedItems[0].Tag);
            LoadSubjects();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvSubjects.SelectedItems.Count == 0)
                return;
            // Nothing is deleted unless the user answers OK to the confirmation.
            if (new FrmMessage(Languages.GetTextByCode(1510), true, 500, Languages.GetTextByCode(1511), MessageIcon.Question).ShowDialog(this) != DialogResult.OK)
                return;
            object subjectId = lvSubjects.SelectedItems[0].Tag;
            // The subject's notes are deleted first, then the subject itself, each in its own
            // Execute call with its own connection.
            Execute("DELETE FROM Notes WHERE Note_SubjectID=@Subject_ID", subjectId);
            Execute("DELETE FROM NoteSubjects WHERE Subject_ID=@Subject_ID", subjectId);
            txtName.Text = "";
            LoadSubjects();
        }

        private void lvSubjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected. When the selection is cleared,
            // the text box keeps its text.
            if (lvSubjects.SelectedItems.Count > 0)
                txtName.Text = lvSubjects.SelectedItems[0].Text;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new SLabel();
            this.txtName = new TextBox();
            this.btnAdd = new SButton();
            this.btnRename = new SButton();
            this.btnDelete = new SButton();
            this.lvSubjects = new ListView();
            this.clmName = new SColumnHeader();
            this.clmCount = new SColumnHeader();
            this.btnClose = new SButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new Point(368, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(100, 24);
            this.lblName.TextAlign = ContentAlignment.MiddleRight;
            this.lblName.TextCode = 1492;
            // 
            // txtName
            // 
            this.txtName.Location = new Point(12, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(350, 28);
            this.txtName.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(358, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(110, 32);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TextCode = 1504;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new Point(242, 48);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(110, 32);
            this.btnRename.TabIndex = 2;
            this.btnRename.TextCode = 1505;
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(126, 48);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(110, 32);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TextCode = 1506;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // clmName
            // 
            this.clmName.TextCode = 1503;
            this.clmName.Width = 320;
            // 
            // clmCount
            // 
            this.clmCount.TextCode = 1507;
            this.clmCount.Width = 110;
            // 
            // lvSubjects
            // 
            this.lvSubjects.Columns.AddRange(new ColumnHeader[] { this.clmName, this.clmCount });
            this.lvSubjects.FullRowSelect = true;
            this.lvSubjects.GridLines = true;
            this.lvSubjects.HideSelection = false;
            this.lvSubjects.Location = new Point(12, 90);
            this.lvSubjects.MultiSelect = false;
            this.lvSubjects.Name = "lvSubjects";
            this.lvSubjects.Size = new Size(456, 310);
            this.lvSubjects.TabIndex = 4;
            this.lvSubjects.View = View.Details;
            this.lvSubjects.SelectedIndexChanged += new EventHandler(this.lvSubjects_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(12, 412);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 36);
            this.btnClose.TabIndex = 5;
            this.btnClose.TextCode = 1501;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmNoteSubjectManager
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(480, 460);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvSubjects);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNoteSubjectManager";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 1502;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
