/*
 * Shows one record as a dark row with its name, an icon for its type and a close button. Setting
 * RecordType picks the icon and resets the row colour. The Load handler wires hover and click on
 * the row and both its children, so the whole strip darkens under the pointer and forwards clicks
 * to OnClickEvent. The close button closes BoundedForm, disposes the row and returns focus to the
 * form that held it.
 */
using Alvobex.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    public partial class ThumbnailRecord : UserControl
    {
        #region Variables
        private string _recordName;
        /// <summary>
        /// Resting row colour, restored on mouse leave and by each recognised RecordType; hover
        /// switches to the darker (20, 20, 20).
        /// </summary>
        private readonly System.Drawing.Color backColor = System.Drawing.Color.FromArgb(40, 35, 35);
        private ThumbnailRecordType _recordType;
        #endregion

        #region Properties
        public string RecordName
        {
            get { return _recordName; }
            set
            {
                _recordName = value;
                lblRecordName.Text = value;
            }
        }
        public ThumbnailRecordType RecordType
        {
            get
            {
                return _recordType;
            }
            // Each listed case sets its own icon plus the resting colour; any other value is
            // stored but keeps the previous icon and colour, e.g. Search after PdfBook swaps
            // PdfBook_Big for Search_Big.
            set
            {
                _recordType = value;
                switch (RecordType)
                {
                    case ThumbnailRecordType.PdfBook:
                        picBoxRecordIcon.Image = Resources.PdfBook_Big;
                        BackColor = backColor;
                        break;
                    case ThumbnailRecordType.TextBook:
                        picBoxRecordIcon.Image = Resources.TextBook_Big;
                        BackColor = backColor;
                        break;
                    case ThumbnailRecordType.BookList:
                        picBoxRecordIcon.Image = Resources.BookList_Big;
                        BackColor = backColor;
                        break;
                    case ThumbnailRecordType.Search:
                        picBoxRecordIcon.Image = Resources.Search_Big;
                        BackColor = backColor;
                        break;
                }
            }
        }
        /// <summary>
        /// Null when built with the parameterless constructor.
        /// </summary>
        public Form BoundedForm { get; set; }
        public EventHandler OnClickEvent { get; set; }
        #endregion

        #region Constructor
        public ThumbnailRecord()
        {
            InitializeComponent();
        }
        public ThumbnailRecord(Form frm)
        {
            InitializeComponent();
            BoundedForm = frm;
        }
        #endregion

        private void ThumbnailRecord_Load(object sender, EventArgs e)
        {
            lblRecordName.Font = Registery.ProgramFont;
            // Keeps only the program font's name, at size 15.
            lblRecordName.Font = new System.Drawing.Font(Registery.ProgramFont.Name, 15);
            // The row, the name label and the icon share one set of handlers so the strip responds
            // as a single target; lblClose gets no click wiring here, so closing a row never fires
            // OnClickEvent.
            MouseEnter += ThumbnailRecord_MouseEnter;
            MouseLeave += ThumbnailRecord_MouseLeave;
            lblRecordName.MouseEnter += ThumbnailRecord_MouseEnter;
            lblRecordName.MouseLeave += ThumbnailRecord_MouseLeave;
            picBoxRecordIcon.MouseEnter += ThumbnailRecord_MouseEnter;
            picBoxRecordIcon.MouseLeave += ThumbnailRecord_MouseLeave;
            Click += ThumbnailRecord_Click;
            lblRecordName.Click += ThumbnailRecord_Click;
            picBoxRecordIcon.Click += ThumbnailRecord_Click;
        }

        #region Event Handlers
        private void ThumbnailRecord_Click(object sender, EventArgs e)
        {
            // OnClickEvent must be assigned before the first click, since Invoke on a null
            // delegate throws NullReferenceException.
            OnClickEvent.Invoke(this, e);
        }

        private void ThumbnailRecord_MouseLeave(object sender, EventArgs e)
        {
            BackColor = backColor;
        }

        private void ThumbnailRecord_MouseEnter(object sender, EventArgs e)
        {
            BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
        }
        #endregion

        #region lblClose Events

        private void lblClose_MouseEnter(object sender, EventArgs e)
        {
            // Darkens the whole row too, so hovering the button reads as hovering the row.
            ThumbnailRecord_MouseEnter(sender, e);
            lblClose.Image = Resources.RecordClose_Focused;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            ThumbnailRecord_MouseLeave(sender, e);
            lblClose.Image = Resources.RecordClose_Normal;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // BoundedForm must be set first; the parameterless constructor leaves it null. The
            // list keeps the keyboard, so Escape still closes it (Mono hands it on when a child closes).
            Form list = FindForm();
            BoundedForm.Close();
            Dispose();
            list.Focus();
        }

        #endregion
    }
}
