/*
 * Shows notes in two tabs: one grid of every note, and one grid of the notes under a subject
 * picked from a list view. Loading the form starts a background thread that fills noteDataTable
 * from Query_AllNotes, then switches to the UI thread to number the rows and bind them to the
 * grid. Entering the subject tab rebuilds the subject list, and picking a subject stores its ID
 * and queries specificNotes for the second grid. Edits and removals go through FrmAddNote and
 * Note.Delete, and the same note in the other grid is then found by Note_ID (cell 5 in the
 * all-notes grid, cell 4 in the subject grid) and updated or deleted. SetRowNumber renumbers both
 * tables afterwards, and resizing spreads extra grid width over the text columns.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;

namespace Alvobex
{
    public partial class FrmNoteManager : BaseForm
    {
        #region Private Fields

        /// <summary>
        /// Last all-notes grid width seen by FrmNoteManager_Resize. It starts at the same 1221
        /// baseline that ResizeGridView uses, and ResizeGridView is called from there only when the
        /// grid width differs from it.
        /// </summary>
        private int formOrginalwidth;

        // Declare some intiger variables for set
        // the original size of the final columns.

        // Vars for tpAllBooks
        private int clumOrginalSize1;
        /// <summary>
        /// This field and the ones around it hold the designer widths captured in the constructor.
        /// ResizeGridView always adds its shares to these starting widths and not to the current
        /// widths, so repeated resizes do not pile up.
        /// </summary>
        private int clumOrginalSize2;
        private int clumOrginalSize3;
        private int clumOrginalSize4;

        // Vars for tpSelectedBooks
        private int clum2OrginalSize1;
        private int clum2OrginalSize2;
        private int clum2OrginalSize3;

        /// <summary>
        /// Caption saved once in the constructor, so Resize can restore it after blanking it for
        /// the maximized window.
        /// </summary>
        private string formTitle;

        // This datatable is added to retrieve the specificNotes. then
        // this value overwrited by data table of that notes.
        private DataTable specificNotes;
        /// <summary>
        /// A single instance, reused by every load. RetrievalNotes clears and refills it, and
        /// deleting through a grid row's DataRowView marks its rows Deleted instead of removing
        /// them.
        /// </summary>
        private DataTable noteDataTable = new DataTable();

        // The thread that loads noteDataTable, kept so that a second load does not start while it runs.
        private Thread notesLoader;

        #endregion

        #region Public Properties

        /// <summary>
        /// Static, so it is shared by every instance of the form. Load sets it and FormClosing
        /// clears it.
        /// </summary>
        public static bool IsOpen { get; set; }
        #endregion

        #region Constructors

        public FrmNoteManager()
        {
            InitializeComponent();

            #region Ostan Tarjomeh Columns Text

            // Header text codes are set here, before SetControlsTextAndFont runs. The Note_ID
            // columns (index 5 in the all-notes grid, index 4 in the subject grid) get no code.
            tpAllBook_Clum1.TextCode = 549;
            tpAllBook_Clum2.TextCode = 550;
            tpAllBook_Clum3.TextCode = 551;
            tpAllBook_Clum4.TextCode = 552;
            tpAllBook_Clum5.TextCode = 553;

            dataGridViewTextBoxColumn1.TextCode = 549;
            dataGridViewTextBoxColumn2.TextCode = 550;
            dataGridViewTextBoxColumn4.TextCode = 552;
            dataGridViewTextBoxColumn5.TextCode = 553;

            #endregion

            SetControlsTextAndFont(this);

            // The same 1221 baseline that ResizeGridView subtracts from the grid width.
            formOrginalwidth = 1221;

            // Column 0 (row number) and the Note_ID column are not recorded, because
            // ResizeGridView never changes their widths.
            clumOrginalSize1 = tpAllNote_gvNotes.Columns[1].Width;
            clumOrginalSize2 = tpAllNote_gvNotes.Columns[2].Width;
            clumOrginalSize3 = tpAllNote_gvNotes.Columns[3].Width;
            clumOrginalSize4 = tpAllNote_gvNotes.Columns[4].Width;

            clum2OrginalSize1 = tpSgn_gvNotes.Columns[1].Width;
            clum2OrginalSize2 = tpSgn_gvNotes.Columns[2].Width;
            clum2OrginalSize3 = tpSgn_gvNotes.Columns[3].Width;

            formTitle = Text;
        }
        #endregion

        /// <summary>
        /// Returns before any data arrives, since LoadAllNotes only starts the worker thread.
        /// </summary>
        void FrmNoteManager_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;

            IsOpen = true;

            LoadAllNotes();
        }

        /// <summary>
        /// This method is run fo loading tpAllnote nots and binned to gridview
        /// </summary>
        private void LoadAllNotes()
        {
            // Two loads at once would clear and fill the same table together.
            if (notesLoader != null && notesLoader.IsAlive)
                return;

            // Unbinding here keeps the grid off the table while the worker thread clears and
            // refills it.
            tpAllNote_gvNotes.DataSource = null;

            // A background thread does not keep the process running once the forms close.
            notesLoader = new Thread(new ThreadStart(RetrievalNotes))
            {
                IsBackground = true
            };

            notesLoader.Start();
        }

        /// <summary>
        /// This method retrievals all notes infos and binds them to gridview.
        /// </summary>
        private void RetrievalNotes()
        {
            // Runs on the worker thread. The data adapter opens and closes the connection itself
            // during Fill. RowNumber starts as 1 on every row and ConvertedDate as an empty
            // string; SetRowNumber fills both in later. The newest notes come first.
            using (var connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (var cmd = new OleDbCommand(
                    "SELECT 1 AS RowNumber,'' AS ConvertedDate,* FROM Query_AllNotes ORDER BY RegisterDate DESC"))
                {
                    cmd.Connection = connection;

                    var da = new OleDbDataAdapter(cmd);

                    // Clearing first keeps a refresh from appending a second copy of the rows.
                    noteDataTable.Clear();
                    da.Fill(noteDataTable);
                }
            }

            // Called from the worker thread; the method itself marshals back to the UI thread.
            BinNotesToGridView();
        }

        /// <summary>
        /// Numbers the live rows of both tables from 1 in their current order and writes the Shamsi
        /// form of RegisterDate into ConvertedDate. Deleted rows are skipped, because reading
        /// fields of a Deleted DataRow throws. Example: rows A, B (deleted), C become 1, skipped,
        /// 2.
        /// </summary>
        private void SetRowNumber()
        {
            int counter = 1;
            foreach (DataRow dr in noteDataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                dr["RowNumber"] = counter++;

                dr["ConvertedDate"] = Tools.GetDate(DateShowMode.WhitCalendarName, (DateTime)dr["RegisterDate"], Calendars.Shamsi);
            }

            // The counter restarts for the subject table. specificNotes stays null until a subject
            // has been queried.
            counter = 1;
            if (specificNotes != null)
                foreach (DataRow dr in specificNotes.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    dr["RowNumber"] = counter++;

                    dr["ConvertedDate"] = Tools.GetDate(DateShowMode.WhitCalendarName, (DateTime)dr["RegisterDate"], Calendars.Shamsi);
                }
        }

        /// <summary>
        /// This method binds datatable that filled on RetrievalNotes()
        /// to datagridview.
        /// </summary>
        private void BinNotesToGridView()
        {
            // The form may have been closed while the notes loaded.
            if (IsDisposed)
                return;

            // Invoke is synchronous, so the worker thread waits here until the binding finishes on
            // the UI thread.
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(BinNotesToGridView));
                return;
            }
            // Numbered here, on the UI thread, since it also writes the subject table bound to its grid.
            SetRowNumber();

            // With automatic columns off, only the designer columns appear, each mapped by index
            // to a query field.
            tpAllNote_gvNotes.AutoGenerateColumns = false;

            tpAllNote_gvNotes.Columns[0].DataPropertyName = "RowNumber";
            tpAllNote_gvNotes.Columns[1].DataPropertyName = "Title";
            tpAllNote_gvNotes.Columns[2].DataPropertyName = "Name";
            tpAllNote_gvNotes.Columns[3].DataPropertyName = "UnformattedBody";
            tpAllNote_gvNotes.Columns[4].DataPropertyName = "ConvertedDate";

            // Every handler reads Note_ID from cell 5 of this grid, so this mapping must stay at
            // index 5.
            tpAllNote_gvNotes.Columns[5].DataPropertyName = "Note_ID";

            tpAllNote_gvNotes.DataSource = noteDataTable;
        }


        /// <summary>
        /// A null note opens FrmAddNote for a new note. AddedOrUpdateNewNote is non-null only when
        /// something was saved. The subject grid is re-queried only if the new note belongs to the
        /// subject shown there; the all-notes grid is always reloaded.
        /// </summary>
        private void tpAllNote_btnDeclareNote_Click(object sender, EventArgs e)
        {
            var frmM = new FrmAddNote((Note)null);
            frmM.ShowDialog();

            if (frmM.AddedOrUpdateNewNote != null)
            {
                if (frmM.AddedOrUpdateNewNote.Note_SubjectID.ToString() == _selected_SubjectID)
                    RetrievalSpecificNoteSubject();

                LoadAllNotes();
            }
        }

        private void tpAllNote_btnRemoveNote_Click(object sender, EventArgs e)
        {
            if (tpAllNote_gvNotes.SelectedRows.Count > 0)
            {
                var frmConfirm = new FrmMessage(Languages.GetTextByCode(566), true, 500,
                    Languages.GetTextByCode(567), MessageIcon.Question);

                if (frmConfirm.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow dr in tpAllNote_gvNotes.SelectedRows)
                    {
                        // The ID is read from the first selected row in cell 5, the Note_ID
                        // column.
                        string bookId =
                            tpAllNote_gvNotes.SelectedRows[0].Cells[5].Value.ToString();
                        
                        // Deleting the bound DataRow removes its grid row (Mono's Rows.Remove leaves the
                        // DataRow in place).
                        ((DataRowView)tpAllNote_gvNotes.SelectedRows[0].DataBoundItem).Delete();
                        // The database delete comes after the row is marked Deleted in the bound
                        // table.
                        Note.Delete(bookId);

                        // In the subject grid, Note_ID is in cell 4. The first match is deleted
                        // there too and the search stops.
                        foreach (DataGridViewRow drn in tpSgn_gvNotes.Rows)
                        {
                            if (drn.Cells[4].Value.ToString() == bookId)
                            {
                                ((DataRowView)drn.DataBoundItem).Delete();
                                break;
                            }
                        }
                    }
                    // Renumbers both tables so the numbers stay consecutive after the deletions.
                    SetRowNumber();
                }
            }
        }

        /// <summary>
        /// Also wired to the grid's DoubleClick. The note is fetched again by ID before it is shown
        /// modally.
        /// </summary>
        private void tpAllNote_btnShowNote_Click(object sender, EventArgs e)
        {
            if (tpAllNote_gvNotes.SelectedRows.Count > 0)
            {
                var noteId = tpAllNote_gvNotes.SelectedRows[0].Cells[5].Value.ToString();

                var frmShowNotes = new FrmShowNotes(Note.GetNote(noteId));
                frmShowNotes.ShowDialog();
            }
        }

        private void tpAllNote_btnEditNote_Click(object sender, EventArgs e)
        {
            if (tpAllNote_gvNotes.SelectedRows.Count <= 0) return;
            {

                DataGridViewRow dr = tpAllNote_gvNotes.SelectedRows[0];

                var noteId = dr.Cells[5].Value.ToString();

                // The note as it stood before editing; its subject is compared with the edited
                // copy further down.
                var note = Note.GetNote(noteId);

                var frmAddNote = new FrmAddNote(note);
                frmAddNote.ShowDialog();

                if (frmAddNote.AddedOrUpdateNewNote != null)
                {
                    Note modifiedNote = frmAddNote.AddedOrUpdateNewNote;

                    // SetValues fills cells from the left: the row number is kept, then Title,
                    // SubjectName and UnformattedBody are written. The date and Note_ID cells are
                    // not touched.
                    dr.SetValues(
                        dr.Cells[0].Value,
                        modifiedNote.Title,
                        modifiedNote.SubjectName,
                        modifiedNote.UnformattedBody);

                    // Update corrosponding note in teseNotes gridview
                    foreach (DataGridViewRow drn in tpSgn_gvNotes.Rows)
                    {
                        // Cell 4 holds Note_ID in the subject grid. Only the first match is
                        // handled.
                        if (drn.Cells[4].Value.ToString() == noteId)
                        {
                            // A note moved to another subject leaves this subject's list.
                            if (note.Note_SubjectID != modifiedNote.Note_SubjectID)
                                ((DataRowView)drn.DataBoundItem).Delete();
                            else
                            drn.SetValues(
                                drn.Cells[0].Value,
                                modifiedNote.Title,
                                modifiedNote.UnformattedBody);
                            break;
                        }
                    }

                }
            }
        }

        private void FrmNoteManager_Resize(object sender, EventArgs e)
        {
            // Grid width is compared instead of form width, since column widths depend only on the
            // grid.
            if (formOrginalwidth != tpAllNote_gvNotes.Width)
            {
                ResizeGridView();
                formOrginalwidth = tpAllNote_gvNotes.Width;
            }

            // Maximized windows show an empty caption; other states get the saved title back.
            if (WindowState == FormWindowState.Maximized)
            {
                Text = "";
            }
            else
            {
                Text = formTitle;
            }
        }

        private void ResizeGridView()
        {
            // Grid width beyond the 1221 baseline is split into 12 shares. Example: width 1345
            // gives extra 124, share 10, remainder 4. In the all-notes grid, columns 1 to 4 get
            // +30 each and column 1 also gets the 4, which adds 124. In the subject grid, columns
            // 1 to 3 get +40 each plus the 4 on column 1, which also adds 124. Below 1221, C#
            // division truncates toward zero, so the share and remainder go negative and the
            // columns shrink, down to their MinimumWidth.
            int fixWight9 = (tpAllNote_gvNotes.Width - 1221);

            int spliteSurplus = fixWight9 % 12;

            fixWight9 = (int)fixWight9 / 12;

            SetColumnWidth(tpAllNote_gvNotes.Columns[1],
                clumOrginalSize1 + (fixWight9 * 3) + spliteSurplus);

            SetColumnWidth(tpAllNote_gvNotes.Columns[2], clumOrginalSize2 + (fixWight9 * 3));

            SetColumnWidth(tpAllNote_gvNotes.Columns[3], clumOrginalSize3 + (fixWight9 * 3));

            SetColumnWidth(tpAllNote_gvNotes.Columns[4], clumOrginalSize4 + (fixWight9 * 3));

            SetColumnWidth(tpSgn_gvNotes.Columns[1], clum2OrginalSize1 + (fixWight9 * 4) + spliteSurplus);

            SetColumnWidth(tpSgn_gvNotes.Columns[2], clum2OrginalSize2 + (fixWight9 * 4) + 0);

            SetColumnWidth(tpSgn_gvNotes.Columns[3], clum2OrginalSize3 + (fixWight9 * 4) + 0);
        }

        /// <summary>
        /// A width under the column's MinimumWidth gives MinimumWidth, as in .NET (Mono throws instead).
        /// </summary>
        private static void SetColumnWidth(DataGridViewColumn column, int width)
        {
            column.Width = Math.Max(width, column.MinimumWidth);
        }

        /// <summary>
        /// The list is rebuilt every time the tab is entered, so subjects and counts reflect
        /// changes made on the other tab.
        /// </summary>
        void TpUpdateBook_Enter(object sender, EventArgs e)
        {
            AddSubjectToListView();
        }

        void AddSubjectToListView()
        {
            // Cleared before refilling, so items are never duplicated.
            tpSgn_lvSubject.Items.Clear();

            // Data.NoteSubjectDataTable is read right after this call.
            Data.LoadNoteSubjects();

            foreach (DataRow dr in Data.NoteSubjectDataTable.Rows)
            {
                var item =
                    new ListViewItem(dr["Name"].ToString());

                string bookId = dr["Subject_ID"].ToString();
                // CountOfNotes is cast directly to int, so the column must hold an int value.
                if ((int)dr["CountOfNotes"] == 0)
                {
                    // it means this subject has not note.
                    // dont' add it to tpSgn_lvSubject list view.
                }
                else
                {
                    // The Tag holds Subject_ID as a string; the selection handler reads it back
                    // into _selected_SubjectID.
                    item.Tag = bookId;

                    // Keeps the highlight on the previously chosen subject when the list is
                    // rebuilt.
                    if (bookId == _selected_SubjectID)
                    {
                        item.BackColor = Color.DeepSkyBlue;
                    }

                    tpSgn_lvSubject.Items.Add(item);
                }
            }
            // Show scroll bar in tpSgn_lvSubject list view if its count of items is more than 16.
            tpSgn_lvSubject.Columns[0].Width = tpSgn_lvSubject.Items.Count > 16 ? 258 : 275;
        }

        #region tpSgn_Func

        /// <summary>
        /// Empty until a subject is picked. It is a string so it can be compared with the list
        /// items' Tag values and with Note_SubjectID.ToString().
        /// </summary>
        string _selected_SubjectID = "";

        /// <summary>
        /// This method retrievals all notes of the selected subject.
        /// </summary>
        void RetrievalSpecificNoteSubject()
        {
            // A new table is created on each call, so the grid is rebound to a fresh object; the
            // Clear below acts on an empty table.
            specificNotes = new DataTable();

            using (var connection = new OleDbConnection(Connection.GetConnectionString()))
            {
                using (var cmd = new OleDbCommand(
                    @"SELECT 1 AS RowNumber,'' AS ConvertedDate,* 
                    FROM Query_AllNotes WHERE Note_SubjectID =? ORDER BY RegisterDate DESC"))
                {
                    cmd.Connection = connection;

                    int subjectId;
                    // An empty or non-numeric ID leaves subjectId at 0, which is the value then
                    // sent to the query. OLE DB binds the ? by position, so the parameter name has
                    // no effect.
                    int.TryParse(_selected_SubjectID, out subjectId);
                    cmd.Parameters.AddWithValue("@Note_SubjectID", subjectId);

                    var da = new OleDbDataAdapter(cmd);

                    specificNotes.Clear();
                    da.Fill(specificNotes);
                }
            }

            // Renumbers both tables, noteDataTable included, on the calling thread.
            SetRowNumber();
            BinSpesificNotesToGridView();
        }

        /// <summary>
        /// This method binds datatable that returned on RetrievalSpecificNoteSubject()
        /// to datagridview.
        /// </summary>
        void BinSpesificNotesToGridView()
        {
            // This grid has no subject column, so Note_ID sits at index 4 instead of 5.
            tpSgn_gvNotes.AutoGenerateColumns = false;

            tpSgn_gvNotes.Columns[0].DataPropertyName = "RowNumber";
            tpSgn_gvNotes.Columns[1].DataPropertyName = "Title";
            tpSgn_gvNotes.Columns[2].DataPropertyName = "UnformattedBody";
            tpSgn_gvNotes.Columns[3].DataPropertyName = "ConvertedDate";

            tpSgn_gvNotes.Columns[4].DataPropertyName = "Note_ID";

            tpSgn_gvNotes.DataSource = specificNotes;
        }
        #endregion

        void tpSgn_lvSubject_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Every item's background is reset to the list's color, and then only the item in the
            // event gets the highlight.
            foreach (ListViewItem lvi in tpSgn_lvSubject.Items)
            {
                lvi.BackColor = tpSgn_lvSubject.BackColor;
            }
            // Every item added to the list has a Tag, so ToString is called on a set value.
            _selected_SubjectID = e.Item.Tag.ToString();
            e.Item.BackColor = Color.DeepSkyBlue;

            RetrievalSpecificNoteSubject();
        }

        /// <summary>
        /// Also wired to the subject grid's DoubleClick.
        /// </summary>
        void tpSgn_BtnShowNote_Click(object sender, EventArgs e)
        {
            if (tpSgn_gvNotes.SelectedRows.Count > 0)
            {
                var noteId =
                    tpSgn_gvNotes.SelectedRows[0].Cells[4].Value.ToString();

                var frmShowNotes = new FrmShowNotes(Note.GetNote(noteId));

                frmShowNotes.ShowDialog();
            }
        }

        void tpSgn_btnUpdateNote_Click(object sender, EventArgs e)
        {
            if (tpSgn_gvNotes.SelectedRows.Count > 0)
            {
                var dr = tpSgn_gvNotes.SelectedRows[0];

                var bookId = dr.Cells[4].Value.ToString();

                var note = Note.GetNote(bookId);

                FrmAddNote frmModifyNote = new FrmAddNote(note);

                frmModifyNote.ShowDialog();

                if (frmModifyNote.AddedOrUpdateNewNote != null)
                {
                    Note modifiedNote = frmModifyNote.AddedOrUpdateNewNote;

                    // A note moved to another subject leaves this subject's table, and the
                    // remaining rows are then renumbered.
                    if (note.Note_SubjectID != frmModifyNote.AddedOrUpdateNewNote.Note_SubjectID)
                    {
                        ((DataRowView)dr.DataBoundItem).Delete();

                        // Set Row Number for new odred table.
                        SetRowNumber();
                    }
                    else
                        dr.SetValues(
                            dr.Cells[0].Value,
                            modifiedNote.Title,
                            modifiedNote.UnformattedBody);

                    // Update corrosponding note in allNotes gridview
                    foreach (DataGridViewRow drn in tpAllNote_gvNotes.Rows)
                    {
                        // In the all-notes grid, Note_ID is in cell 5. Here the subject name is
                        // written as well, since that grid has a subject column.
                        if (drn.Cells[5].Value.ToString() == bookId)
                        {
                            drn.SetValues(
                                drn.Cells[0].Value,
                                modifiedNote.Title,
                                modifiedNote.SubjectName,
                                modifiedNote.UnformattedBody);
                            break;
                        }
                    }
                }
            }
        }

        void tpSgn_BtnRemoveNote_Click(object sender, EventArgs e)
        {
            if (tpSgn_gvNotes.SelectedRows.Count > 0)
            {
                var frmConfirm = new FrmMessage(Languages.GetTextByCode(568), true, 500,
                    Languages.GetTextByCode(569), MessageIcon.Question);

                if (frmConfirm.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow dr in tpSgn_gvNotes.SelectedRows)
                    {
                        // Each pass reads the ID from the first selected row and deletes that row
                        // before calling Note.Delete.
                        string bookId =
                            tpSgn_gvNotes.SelectedRows[0].Cells[4].Value.ToString();

                        ((DataRowView)tpSgn_gvNotes.SelectedRows[0].DataBoundItem).Delete();

                        Note.Delete(bookId);

                        // Remove the note from AllNotes gridview
                        foreach (DataGridViewRow drn in tpAllNote_gvNotes.Rows)
                        {
                            // The same note is marked Deleted in the all-notes table; only the
                            // first match is handled.
                            if (drn.Cells[5].Value.ToString() == bookId)
                            {
                                ((DataRowView)drn.DataBoundItem).Delete();
                                break;
                            }
                        }
                    }
                    // Set Row Number for new odred table.
                    SetRowNumber();
                }
            }
        }

        #region Misc

        void FrmNoteManager_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Calls ResizeGridView directly, without updating formOrginalwidth.
        /// </summary>
        private void tpAllNote_gvNotes_Resize(object sender, EventArgs e)
        {
            ResizeGridView();
        }

        private void FrmNoteManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsOpen = false;
        }
        #endregion

        /// <summary>
        /// LoadAllNotes ignores the request while an earlier load is still running.
        /// </summary>
        private void tpAllNote_btnRefresh_Click(object sender, EventArgs e)
        {
            LoadAllNotes();
        }

        /// <summary>
        /// Re-queries the notes of the current subject, or subject 0 when none has been picked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            RetrievalSpecificNoteSubject();
        }

        private void tpAllNote_btnNoteSubjectsManager_Click(object sender, EventArgs e)
        {
            FrmNoteSubjectManager frmBookKindManager = new FrmNoteSubjectManager();

            frmBookKindManager.ShowDialog();

            // When the subject manager reports changes, both grids are reloaded.
            if (frmBookKindManager.MustRefreshNoteManager)
            {
                RetrievalSpecificNoteSubject();
                LoadAllNotes();
            }
        }


        private void FrmNoteManager_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees Escape before the focused control
            // does.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

    }
}
