/*
 * Exercises the note manager by invoking its private button handlers through reflection and
 * answering the modal dialogs they open from a timer. Each test starts from a copy of the database
 * saved under a .notes name, a shown MDI parent, and a shown manager whose all-notes grid is
 * already bound; Dispose closes the parent and copies the database back. MakeSubjectWithNote
 * creates a subject through the subjects dialog and then a note under it through the note dialog.
 * OpenSubject loads the subject tab and selects one subject, so the subject grid lists its notes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Job 11: the note manager with its dialogs (new/edit note, show note, subjects), driven through
    /// the manager's own buttons; each modal dialog is answered from a timer.
    /// </summary>
    public class NotesTests : IDisposable
    {
        private readonly string _db = Connection.GetDBAddress().Replace('\\', '/');
        private readonly string _fresh;
        private readonly Form _parent = new Form { IsMdiContainer = true, Width = 1300, Height = 800 };
        private readonly FrmNoteManager _manager;

        public NotesTests()
        {
            // The .notes suffix keeps this copy apart from the .fresh copies that the other test
            // classes make.
            _fresh = _db + ".notes";
            File.Copy(_db, _fresh, true);
            Languages.LoadLanguage("farsi");
            _parent.Show();
            _manager = new FrmNoteManager { MdiParent = _parent };
            _manager.Show();
            // The constructor waits for the grid to be bound, so every test starts with the notes
            // loaded.
            WaitFor(() => AllNotes.DataSource != null);
        }

        public void Dispose()
        {
            _parent.Dispose();
            File.Copy(_fresh, _db, true);
            File.Delete(_fresh);
        }

        private static T Get<T>(Control form, string name) where T : Control
        {
            // Searches nested controls by name; Single throws unless exactly one control matches.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Looked up on each access, so each use gets the grid as it is at that moment.
        /// </summary>
        private DataGridView AllNotes { get { return Get<DataGridView>(_manager, "tpAllNote_gvNotes"); } }
        private DataGridView SubjectNotes { get { return Get<DataGridView>(_manager, "tpSgn_gvNotes"); } }

        private static void Click(object target, string handler, params object[] args)
        {
            // With no args the handler gets a null sender and EventArgs.Empty; otherwise args are
            // passed as given, so the caller supplies both the sender and the event arguments.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(target, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        private static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            // Pumps messages until done holds or 20 seconds pass, then asserts done.
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
            Assert.True(done());
        }

        /// <summary>
        /// Runs act; each dialog that comes up is handed once to answer (a message box is answered OK).
        /// </summary>
        private static void Answer(Action act, Action<Form> answer)
        {
            // Keeps a dialog from being answered again on a later tick while it is still closing.
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form in OpenForms is taken as the dialog to answer.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null || !seen.Add(dialog))
                        return;
                    // Answered after the tick returns, so that the timer also reaches a box the
                    // answer itself brings up.
                    if (dialog is FrmMessage)
                        dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
                    else
                        dialog.BeginInvoke(answer, dialog);
                };
                timer.Start();
                // The timer lives only while act runs, so a dialog still open after act returns is
                // not answered.
                act();
            }
        }

        private static void WriteNote(Form form, string title, string text, string subject = null)
        {
            // FindStringExact gives -1 when no item matches, and that value clears the selection.
            ComboBox subjects = Get<ComboBox>(form, "cmbSubject");
            if (subject != null)
                subjects.SelectedIndex = subjects.FindStringExact(subject);
            Get<TextBox>(form, "txtTitle").Text = title;
            Get<Editor>(form, "editor").UnformattedText = text;
            Click(form, "btnSave_Click");
        }

        private static string[] Titles(DataGridView grid)
        {
            // Cell 1 holds the note title; every assert that checks titles reads this column.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private void MakeSubjectWithNote(string subject, string title)
        {
            // The subjects dialog is filled in, the subject is added, and the dialog is closed,
            // all in one answer.
            Answer(() => Click(_manager, "tpAllNote_btnNoteSubjectsManager_Click"), f =>
            {
                Get<TextBox>(f, "txtName").Text = subject;
                Click(f, "btnAdd_Click");
                f.Close();
            });
            Answer(() => Click(_manager, "tpAllNote_btnDeclareNote_Click"), f => WriteNote(f, title, "متن " + title, subject));
            // Waits until the manager's grid lists the new note.
            WaitFor(() => Titles(AllNotes).Contains(title));
        }

        private void OpenSubject(string subject)
        {
            // TpUpdateBook_Enter fills tpSgn_lvSubject, so the subject can be found by its text.
            Click(_manager, "TpUpdateBook_Enter");
            ListViewItem item = Get<ListView>(_manager, "tpSgn_lvSubject").Items.Cast<ListViewItem>().Single(i => i.Text == subject);
            // Raises the selection change by hand, with the item marked selected as the ListView
            // would report it, so the subject grid shows that subject's notes.
            Click(_manager, "tpSgn_lvSubject_ItemSelectionChanged", null, new ListViewItemSelectionChangedEventArgs(item, item.Index, true));
        }

        [Fact]
        public void ANoteIsAddedUnderANewSubjectShownEditedAndDeletedAndBothGridsFollow()
        {
            MakeSubjectWithNote("درس", "یادداشت");
            OpenSubject("درس");
            Assert.Equal(new[] { "یادداشت" }, Titles(SubjectNotes));
            Assert.Equal("درس", AllNotes.Rows[0].Cells[2].Value);
            // Cell 2 holds the subject name and cell 5 the note ID, which is used to read the note
            // back from storage.
            string id = AllNotes.Rows[0].Cells[5].Value.ToString();

            string shown = null;
            AllNotes.Rows[0].Selected = true;
            Answer(() => Click(_manager, "tpAllNote_btnShowNote_Click"), f =>
            {
                shown = Get<Label>(f, "lblTitleValue").Text + "|" + Get<Editor>(f, "editor").UnformattedText.Trim();
                f.Close();
            });
            Assert.Equal("یادداشت|متن یادداشت", shown);

            // A single edit must update both grids: the all-notes grid and the open subject's
            // grid.
            Answer(() => Click(_manager, "tpAllNote_btnEditNote_Click"), f => WriteNote(f, "یادداشت دوم", "متن دوم"));
            Assert.Equal(new[] { "یادداشت دوم" }, Titles(AllNotes));
            Assert.Equal(new[] { "یادداشت دوم" }, Titles(SubjectNotes));
            Assert.Equal("متن دوم", Note.GetNote(id).UnformattedBody.Trim());

            AllNotes.Rows[0].Selected = true;
            // The answer does nothing, because only the confirmation box comes up and the timer
            // clicks it OK.
            Answer(() => Click(_manager, "tpAllNote_btnRemoveNote_Click"), f => { });
            Assert.Empty(Titles(AllNotes));
            Assert.Empty(Titles(SubjectNotes));
            Assert.Null(Note.GetNote(id));
        }

        [Fact]
        public void ABoldWordStaysBoldWhenTheNoteIsShownAndAfterAnEditOfTheTitle()
        {
            MakeSubjectWithNote("قالب", "پررنگ");
            string id = AllNotes.Rows[0].Cells[5].Value.ToString();
            AllNotes.Rows[0].Selected = true;
            Answer(() => Click(_manager, "tpAllNote_btnEditNote_Click"), f =>
            {
                RichTextBox box = Get<Editor>(f, "editor").txtContent;
                box.Text = "one bold word\nsecond line";
                // In "one bold word", the four characters from index 4 are "bold", so only that
                // word is made bold.
                box.Select(4, 4);
                box.SelectionFont = new System.Drawing.Font(box.Font, System.Drawing.FontStyle.Bold);
                Click(f, "btnSave_Click");
            });
            // The saved RTF must hold the bold run in the form "\b bold\b0".
            Assert.Contains("\\b bold\\b0", Note.GetNote(id).Body);

            string shown = null;
            AllNotes.Rows[0].Selected = true;
            Answer(() => Click(_manager, "tpAllNote_btnShowNote_Click"), f =>
            {
                shown = Get<Editor>(f, "editor").RtfText;
                f.Close();
            });
            Assert.Contains("\\b bold\\b0", shown);

            AllNotes.Rows[0].Selected = true;
            // Only the title changes in this edit, so the body must keep the formatting that was
            // loaded from storage.
            Answer(() => Click(_manager, "tpAllNote_btnEditNote_Click"), f =>
            {
                Get<TextBox>(f, "txtTitle").Text = "عنوان دیگر";
                Click(f, "btnSave_Click");
            });
            Assert.Contains("\\b bold\\b0", Note.GetNote(id).Body);
        }

        [Fact]
        public void AMovedNoteLeavesTheOldSubjectsListAndADeletedOneOnlyItsOwnRow()
        {
            MakeSubjectWithNote("الف", "یک");
            MakeSubjectWithNote("ب", "دو");
            OpenSubject("الف");
            AllNotes.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "یک").Selected = true;
            // Moves the note to the other subject; the grid of the subject that is still open must
            // then be empty.
            Answer(() => Click(_manager, "tpAllNote_btnEditNote_Click"), f => WriteNote(f, "یک", "متن", "ب"));
            Assert.Empty(Titles(SubjectNotes));
            Assert.Equal("ب", AllNotes.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "یک").Cells[2].Value);

            // Deleting the first row must leave the second one listed.
            string other = Titles(AllNotes)[1];
            // Clearing first leaves row 0 as the only selected row, so only that row is removed.
            AllNotes.ClearSelection();
            AllNotes.Rows[0].Selected = true;
            Answer(() => Click(_manager, "tpAllNote_btnRemoveNote_Click"), f => { });
            Assert.Equal(new[] { other }, Titles(AllNotes));
        }

        [Fact]
        public void TwoQuickRefreshesListANoteOnceAndAManagerClosedWhileItLoadsIsLeftQuiet()
        {
            MakeSubjectWithNote("الف", "یک");
            Click(_manager, "tpAllNote_btnRefresh_Click");
            // Two refreshes in a row; after one second of pumping, the note must be listed once,
            // not twice.
            Click(_manager, "tpAllNote_btnRefresh_Click");
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; )
                Application.DoEvents();
            Assert.Equal(new[] { "یک" }, Titles(AllNotes));

            // Closed with the load under way: the load finds the window gone.
            Click(_manager, "tpAllNote_btnRefresh_Click");
            // The manager is closed before the pumping lets the load finish.
            _manager.Close();
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; )
                Application.DoEvents();
            // The manager ends up disposed, and no exception came out of the pumping.
            Assert.True(_manager.IsDisposed);
        }

        [Fact]
        public void DeletingASubjectDeletesItsNotesAndTheManagerReloads()
        {
            MakeSubjectWithNote("حذفی", "یادداشت حذفی");
            Answer(() => Click(_manager, "tpAllNote_btnNoteSubjectsManager_Click"), f =>
            {
                Get<ListView>(f, "lvSubjects").Items.Cast<ListViewItem>().Single(i => i.Text == "حذفی").Selected = true;
                Click(f, "btnDelete_Click");
                f.Close();
            });
            // Waits for the manager to reload without the note that belonged to the deleted
            // subject.
            WaitFor(() => AllNotes.DataSource != null && !Titles(AllNotes).Contains("یادداشت حذفی"));
            // Reloads the subject table from storage, so the check sees the stored state.
            Data.LoadNoteSubjects();
            Assert.DoesNotContain(Data.NoteSubjectDataTable.Rows.Cast<System.Data.DataRow>(), r => (string)r["Name"] == "حذفی");
        }

        [Fact]
        public void ANarrowManagerKeepsItsColumnsAtTheirMinimumWidth()
        {
            // Another screen brought forward leaves the manager narrow; the columns then shrink
            // no further than their MinimumWidth, where Mono would throw.
            _manager.WindowState = FormWindowState.Normal;
            _manager.Width = 300;
            // The resize handler is called directly after the width is set to 300 pixels.
            Click(_manager, "tpAllNote_gvNotes_Resize");
            Assert.All(AllNotes.Columns.Cast<DataGridViewColumn>(), c => Assert.True(c.Width >= c.MinimumWidth));
        }

        [Fact]
        public void ANoteWithoutATitleIsNotSaved()
        {
            Answer(() => Click(_manager, "tpAllNote_btnNoteSubjectsManager_Click"), f =>
            {
                Get<TextBox>(f, "txtName").Text = "موضوع";
                Click(f, "btnAdd_Click");
                f.Close();
            });
            FrmAddNote form = null;
            Answer(() => Click(_manager, "tpAllNote_btnDeclareNote_Click"), f =>
            {
                form = (FrmAddNote)f;
                // A title of a single space counts as no title.
                WriteNote(f, " ", "متن");
                f.Close();
            });
            // AddedOrUpdateNewNote stays null because nothing was saved.
            Assert.Null(form.AddedOrUpdateNewNote);
            Click(_manager, "tpAllNote_btnRefresh_Click");
            WaitFor(() => AllNotes.DataSource != null);
            // After a refresh, no row has the space title.
            Assert.DoesNotContain(" ", Titles(AllNotes));
        }
    }
}
