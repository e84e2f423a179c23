/*
 * Lists the open book, book-list and search windows as stacked clickable records and switches to
 * the one chosen. On load, LoadRecords walks the open forms and builds a ThumbnailRecord for each
 * recognised window type. It centres the stack vertically when there is room, then places each
 * record through SetLocationToRecord, which moves the shared _top cursor down. Clicking a record
 * closes this form and activates the form bound to it, while Escape closes it directly.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Alvobex
{
    // ReSharper disable once InconsistentNaming
    public partial class FrmSwitchForms : Form
    {
        /// <summary>
        /// Vertical cursor for placing records: it starts at 8, may be recentred in LoadRecords,
        /// and each SetLocationToRecord call moves it down.
        /// </summary>
        int _top = 8;
        int _recordHeight = 52;
        int _verticalSpaceBetweenRecords = 4;
        int _recordMargin = 20;
        int _numberOfRecords = 0;
        public FrmSwitchForms()
        {
            InitializeComponent();
        }

        private void FrmSwitchForms_Load(object sender, EventArgs e)
        {
            LoadRecords();
        }

        private void LoadRecords()
        {
            var recordList = new List<ThumbnailRecord>();
            foreach (var frm in OpenForms.GetOpenFormArray())
            {
                // ReSharper disable once InconsistentNaming
                var frmShowTextBook = frm as FrmShowTextBook;
                if (!ReferenceEquals(frmShowTextBook, null))
                {
                    ThumbnailRecord newRecord = new ThumbnailRecord(frm)
                    {
                        RecordName = frmShowTextBook.CurrentBookText.BookName,
                        RecordType = ThumbnailRecordType.TextBook
                    };
                    // Inserting at index 0 reverses the enumeration order, so the form enumerated
                    // last is shown at the top.
                    recordList.Insert(0, newRecord);
                    newRecord.OnClickEvent = NewRecord_Click;
                    _numberOfRecords++;
                }

                // ReSharper disable once InconsistentNaming
                var showPdfBook = frm as FrmShowPdfBook;
                if (!ReferenceEquals(showPdfBook, null))
                {
                    ThumbnailRecord newRecord = new ThumbnailRecord(frm)
                    {
                        RecordName = showPdfBook.CurrentBook.BookName,
                        RecordType = ThumbnailRecordType.PdfBook
                    };
                    recordList.Insert(0, newRecord);
                    newRecord.OnClickEvent = NewRecord_Click;
                    _numberOfRecords++;
                }

                var search = frm as FrmBookList;
                if (!ReferenceEquals(search, null))
                {
                    ThumbnailRecord newRecord = new ThumbnailRecord(frm)
                    {
                        RecordName = Languages.GetTextByCode((int)LabelCodes.Search),
                        RecordType = ThumbnailRecordType.BookList
                    };
                    recordList.Insert(0, newRecord);
                    newRecord.OnClickEvent = NewRecord_Click;
                    _numberOfRecords++;
                }

                var frmSearchInBooks = frm as FrmSearchInBooks;
                if (!ReferenceEquals(frmSearchInBooks, null))
                {
                    ThumbnailRecord newRecord = new ThumbnailRecord(frm)
                    {
                        RecordName = Languages.GetTextByCode((int)LabelCodes.SearchResults)
                    };
                    // The search key is appended only when it is not blank after trimming, but the
                    // untrimmed text is what gets appended.
                    if (frmSearchInBooks.txtKey.Text.Trim() != "")
                        newRecord.RecordName += ": " + frmSearchInBooks.txtKey.Text;
                    newRecord.RecordType = ThumbnailRecordType.Search;
                    recordList.Insert(0, newRecord);
                    newRecord.OnClickEvent = NewRecord_Click;
                    _numberOfRecords++;
                }

            }

            // Total stack height, for example 3 records give 52*3 + 4*2 = 164; with no records the
            // count minus one makes this -4.
            int allRecords = (_recordHeight * recordList.Count)
                             + (_verticalSpaceBetweenRecords * (recordList.Count - 1));
            // Centring applies only when the free space exceeds three record heights; with Height
            // 705 and 164 used, 541 > 156 gives _top = 270, otherwise _top stays 8.
            if (Height - allRecords > 3 * _recordHeight)
            {
                _top = (Height - allRecords) / 2;
            }

            foreach (ThumbnailRecord record in recordList)
            {
                SetLocationToRecord(record);
                pnlRecords.Controls.Add(record);
            }

            // When no record was created, an extra Click handler is attached to the panel.
            if (_numberOfRecords == 0)
            {
                pnlRecords.Click += panel1_Click;
            }
        }

        private void SetLocationToRecord(ThumbnailRecord record)
        {
            record.Height = _recordHeight;
            record.Top = _top;
            // Each record advances the cursor by its height plus the gap, 52 + 4 = 56 pixels.
            _top += record.Height + _verticalSpaceBetweenRecords;
            record.Left = _recordMargin;
            // The record spans the form width minus a 20 pixel margin on each side.
            record.Width = Width - _recordMargin * 2;
        }

        private void NewRecord_Click(object sender, EventArgs e)
        {
            // The switcher is closed before the bound form is activated.
            Close();
            var boundedForm = ((ThumbnailRecord)sender).BoundedForm;
            boundedForm.Activate();
            // For a form that is not an MDI child, setting TopMost on and then off raises it above
            // other windows without leaving it pinned there.
            if (boundedForm.MdiParent == null)
            {
                boundedForm.TopMost = true;
                boundedForm.TopMost = false;
            }
        }

        private void FrmSwitchForms_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FrmSwitchForms_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
