/*
 * Shows the stored messages in a grid on a maximized form. On load, a background thread fills a
 * DataTable from the Message table over OleDb. It then deletes rows whose title is empty or does
 * not end in a space, numbers the remaining rows and formats their dates. It then binds the table
 * to the grid on the UI thread and colors unread rows blue. Viewing a row opens
 * FrmRegisterNewMessage with its title and body and marks it read, deleting removes it from the
 * store and the table and renumbers, and resizing spreads extra width over the visible columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using EvlaTo;

namespace Alvobex
{
    public class FrmMessages : BaseForm
    {
        /// <summary>
        /// Static, so it holds whatever the last instance set: true in Load and false in
        /// FormClosing.
        /// </summary>
        public static bool IsOpen { get; set; }
        /// <summary>
        /// Filled on the worker thread and then bound to the grid. Rows leave the view through
        /// Delete, which marks them as deleted, so later passes must skip them.
        /// </summary>
        private DataTable messageDataTable = new DataTable();
        /// <summary>
        /// Column widths at construction, used by the resize handler as the base that extra width
        /// is added to.
        /// </summary>
        private int clumOrginalSize1, clumOrginalSize2, clumOrginalSize3, clumOrginalSize0;
        public FrmMessages()
        {
            InitializeComponent();
            SetControlsTextAndFont(this);
            // Read after InitializeComponent so the columns exist. The designer sets them to 60,
            // 380, 450 and 190.
            clumOrginalSize0 = gvMessages.Columns[0].Width;
            clumOrginalSize1 = gvMessages.Columns[1].Width;
            clumOrginalSize2 = gvMessages.Columns[2].Width;
            clumOrginalSize3 = gvMessages.Columns[3].Width;
        }
        string str = "";
        private void FrmMessages_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            IsOpen = true;
            // Returns at once; the grid is filled later, when the worker thread finishes.
            LoadAllNotes();
        }

        private void btnShowMessage_Click(object sender, EventArgs e)
        {
            // With FullRowSelect, the first selected row is the clicked row.
            if (gvMessages.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = gvMessages.SelectedRows[0];
                // Per the mapping in BinNotesToGridView, cell 6 is MessageID, cell 1 is Title and
                // cell 4 is Body.
                int messageID = (int)dr.Cells[6].Value;
                MisatixMessage qm = new MisatixMessage();
                qm.Title = dr.Cells[1].Value.ToString();
                qm.Body = dr.Cells[4].Value.ToString();
                
                FrmRegisterNewMessage fr = new FrmRegisterNewMessage(qm);
                fr.MdiParent = MdiParent;
                fr.Show();
                MisatixMessage.SetMessageAsRoaded(messageID);
                // Undoes the blue set by MarkUnreadedMessage without reloading the table.
                dr.DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        private void LoadAllNotes()
        {
            // Runs the query off the UI thread. IsBackground keeps an unfinished load from holding
            // the process open.
            Thread th = new Thread(RetrievalNotes);
            th.IsBackground = true;
            th.Start();
        }

        private void RetrievalNotes()
        {
            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Connection.GetConnectionString()))
            {
                // RowNumber and ConvertedDate are placeholder columns that SetRowNumber
                // overwrites. Rows come newest first by MessageID.
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT 1 AS RowNumber,'' AS ConvertedDate,* FROM Message WHERE Deleted=0 ORDER BY MessageID DESC"))
                {
                    cmd.Connection = conn;
                    System.Data.OleDb.OleDbDataAdapter oledbDa = new System.Data.OleDb.OleDbDataAdapter(cmd);
                    // Clearing before Fill keeps a repeated load from appending duplicate rows.
                    messageDataTable.Clear();
                    oledbDa.Fill(messageDataTable);
                }
            }
            // Runs on the worker thread before binding, so the grid never sees the rows
            // unfiltered.
            SetRowNumber();

            BinNotesToGridView();
        }

        private void SetRowNumber()
        {
            // Counts only surviving rows. For example, titles "A ", "B", "C " give "A " 1, delete
            // "B" and give "C " 2.
            int rowNumber = 1;

            for (int i = 0; i < messageDataTable.Rows.Count; i++)
            {
                // Reading fields of a deleted DataRow throws, and this method runs again after
                // each delete, so marked rows are skipped.
                if (messageDataTable.Rows[i].RowState == DataRowState.Deleted) continue;
                string sss = messageDataTable.Rows[i]["Title"].ToString();
              if (sss.Length == 0 || sss[sss.Length-1].ToString() != " ")
                {
                   messageDataTable.Rows[i].Delete();
                }
                else if (messageDataTable.Rows[i].RowState != DataRowState.Deleted)
                {
                    messageDataTable.Rows[i]["RowNumber"] = rowNumber++;
                    // The cast needs RegisterDate to be a non-null date. The text is built by
                    // Tools.GetDate for the Shamsi calendar.
                    messageDataTable.Rows[i]["ConvertedDate"] = Tools.GetDate(DateShowMode.WhitCalendarName, ((DateTime)messageDataTable.Rows[i]["RegisterDate"]), Calendars.Shamsi);
                }
            }
        }

        private void BinNotesToGridView()
        {
            // The form may have been closed while the messages loaded.
            if (IsDisposed)
                return;
            // Grid controls may only be touched on the UI thread, so this method calls itself
            // again through Invoke. The grid is asked, not the form: under Mono this form, shown in
            // an MDI window, can report no InvokeRequired, and its Invoke then runs on the calling thread.
            if (gvMessages.InvokeRequired)
                gvMessages.Invoke(new ThreadStart(BinNotesToGridView));
            else
            {
                // Without automatic columns, only the seven designer columns show. Hidden columns
                // 4–6 carry Body, Road and MessageID for the show and delete handlers.
                gvMessages.AutoGenerateColumns = false;
                gvMessages.Columns[0].DataPropertyName = "RowNumber";
                gvMessages.Columns[1].DataPropertyName = "Title";
                gvMessages.Columns[2].DataPropertyName = "UnformattedBody";
                gvMessages.Columns[3].DataPropertyName = "ConvertedDate";
                gvMessages.Columns[4].DataPropertyName = "Body";
                gvMessages.Columns[5].DataPropertyName = "Road";
                gvMessages.Columns[6].DataPropertyName = "MessageID";
                gvMessages.DataSource = messageDataTable;
                // Must follow setting DataSource, because the grid rows exist only after binding.
                MarkUnreadedMessage();
            }
        }

        private void MarkUnreadedMessage()
        {
            foreach (DataGridViewRow dr in gvMessages.Rows)
            {
                // Road is cast to bool, and false marks the message unread. A null value would
                // fail the cast.
                if (!((bool)dr.Cells[5].Value))
                    dr.DefaultCellStyle.ForeColor = Color.Blue;
            }
        }
        private void btnRegisterNewMessage_Click(object sender, EventArgs e)
        {
            // A null message opens the form empty for a new entry.
            FrmRegisterNewMessage fr = new FrmRegisterNewMessage(null);
            fr.MdiParent = MdiParent;
            fr.Show();
        }

        private void FrmMessages_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsOpen = false;
        }
        
        private void FrmMessages_Resize(object sender, EventArgs e)
        {
            // 1082 is the designer width of the grid. The extra width is split into twelve shares:
            // four to title, four to body, two to date and two to row number, with the remainder
            // added to title. For example, width 1200 gives 118, so share 9 and remainder 10:
            // title 426, body 486, date 208, row 78. A narrower grid gives negative values, and
            // the columns shrink below their designer widths.
            int gridWidth = gvMessages.Width - 1082;
            int remainder = gridWidth % 12;
            gridWidth /= 12;
            gvMessages.Columns[1].Width = clumOrginalSize1 + (gridWidth *4) + remainder;
            gvMessages.Columns[2].Width = clumOrginalSize2 + (gridWidth * 4);
            gvMessages.Columns[3].Width = clumOrginalSize3 + (gridWidth * 2);
            gvMessages.Columns[0].Width = clumOrginalSize0 + (gridWidth * 2); 
        }

        private void FrmMessages_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void FrmMessages_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void tpAllBook_btnDelete_Click(object sender, EventArgs e)
        {
            if (gvMessages.SelectedRows.Count > 0)
            {
                // Confirmation whose texts come from language codes 409 and 410; the delete runs
                // only on OK.
                FrmMessage Fm = new FrmMessage(Languages.GetTextByCode(409), true, 450, Languages.GetTextByCode(410), MessageIcon.Question);
                if (Fm.ShowDialog() == DialogResult.OK)
                {
                    DataGridViewRow drv = gvMessages.SelectedRows[0];
                    int messageID = (int)drv.Cells[6].Value;
                    // Removes the message from the store before the table row is touched.
                    MisatixMessage.DeleteMessage(messageID);
                    // Deleting the bound DataRow removes its grid row (Mono's Rows.Remove leaves the
                    // DataRow in place). SetRowNumber then renumbers the rows that remain.
                    ((DataRowView)drv.DataBoundItem).Delete();
                    SetRowNumber();
                }
            }
        }

        private void gvMessages_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void gvMessages_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reuses the show handler, which ignores its sender and arguments, so nulls are
            // passed.
            btnShowMessage_Click(null, null);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private STabPage tabPage1;
        private SGroupBox grp1;
        private DataGridView gvMessages;
        private SButton btnShowMessage;
        private SButton btnRegisterNewMessage;
        private SButton tpAllBook_btnDelete;
        /// <summary>
        /// clum1 through clum7 are grid columns 0 to 6 in that order, and the handlers address them
        /// by index.
        /// </summary>
        private SDataGridViewTextBoxColumn clum1;
        private SDataGridViewTextBoxColumn clum2;
        private SDataGridViewTextBoxColumn clum3;
        private SDataGridViewTextBoxColumn clum4;
        private SDataGridViewTextBoxColumn clum5;
        private SDataGridViewTextBoxColumn clum6;
        private SDataGridViewTextBoxColumn clum7;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessages));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new Alvobex.STabPage();
            this.grp1 = new Alvobex.SGroupBox();
            this.tpAllBook_btnDelete = new Alvobex.SButton();
            this.btnRegisterNewMessage = new Alvobex.SButton();
            this.btnShowMessage = new Alvobex.SButton();
            this.gvMessages = new System.Windows.Forms.DataGridView();
            this.clum1 = new Alvobex.SDataGridViewTextBoxColumn();
            this.clum2 = new Alvobex.SDataGridViewTextBoxColumn();
            this.clum3 = new Alvobex.SDataGridViewTextBoxColumn();
            this.clum4 = new Alvobex.SDataGridViewTextBoxColumn();
            this.clum5 = new Alvobex.SDataGridViewTextBoxColumn();
            this.clum6 = new Alvobex.SDataGridViewTextBoxColumn();
            this.clum7 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.tabControl1.Location = new System.Drawing.Point(-7, -21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1112, 543);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.grp1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1104, 517);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.TextCode = 0;
            // 
            // grp1
            // 
            this.grp1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp1.Controls.Add(this.tpAllBook_btnDelete);
            this.grp1.Controls.Add(this.btnRegisterNewMessage);
            this.grp1.Controls.Add(this.btnShowMessage);
            this.grp1.Controls.Add(this.gvMessages);
            this.grp1.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.grp1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.grp1.Location = new System.Drawing.Point(7, -2);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(1094, 514);
            this.grp1.TabIndex = 0;
            this.grp1.TabStop = false;
            this.grp1.Text = "ليست پيام های دريافت شده";
            this.grp1.TextCode = 401;
            // 
            // tpAllBook_btnDelete
            // 
            this.tpAllBook_btnDelete.ForeColor = System.Drawing.Color.Black;
            this.tpAllBook_btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("tpAllBook_btnDelete.Image")));
            this.tpAllBook_btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tpAllBook_btnDelete.Location = new System.Drawing.Point(6, 19);
            this.tpAllBook_btnDelete.Name = "tpAllBook_btnDelete";
            this.tpAllBook_btnDelete.Size = new System.Drawing.Size(142, 33);
            this.tpAllBook_btnDelete.TabIndex = 94;
            this.tpAllBook_btnDelete.Text = "حذف پيام";
            this.tpAllBook_btnDelete.TextCode = 404;
            this.tpAllBook_btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tpAllBook_btnDelete.UseVisualStyleBackColor = true;
            this.tpAllBook_btnDelete.Click += new System.EventHandler(this.tpAllBook_btnDelete_Click);
            // 
            // btnRegisterNewMessage
            // 
            this.btnRegisterNewMessage.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.btnRegisterNewMessage.ForeColor = System.Drawing.Color.Black;
            this.btnRegisterNewMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnRegisterNewMessage.Image")));
            this.btnRegisterNewMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegisterNewMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRegisterNewMessage.Location = new System.Drawing.Point(291, 19);
            this.btnRegisterNewMessage.Name = "btnRegisterNewMessage";
            this.btnRegisterNewMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnRegisterNewMessage.Size = new System.Drawing.Size(151, 33);
            this.btnRegisterNewMessage.TabIndex = 14;
            this.btnRegisterNewMessage.Text = "ثبت پيام جديد";
            this.btnRegisterNewMessage.TextCode = 402;
            this.btnRegisterNewMessage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegisterNewMessage.UseVisualStyleBackColor = true;
            this.btnRegisterNewMessage.Visible = false;
            this.btnRegisterNewMessage.Click += new System.EventHandler(this.btnRegisterNewMessage_Click);
            // 
            // btnShowMessage
            // 
            this.btnShowMessage.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.btnShowMessage.ForeColor = System.Drawing.Color.Black;
            this.btnShowMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnShowMessage.Image")));
            this.btnShowMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowMessage.Location = new System.Drawing.Point(148, 19);
            this.btnShowMessage.Name = "btnShowMessage";
            this.btnShowMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnShowMessage.Size = new System.Drawing.Size(143, 33);
            this.btnShowMessage.TabIndex = 13;
            this.btnShowMessage.Text = "مشاهده پيام";
            this.btnShowMessage.TextCode = 403;
            this.btnShowMessage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowMessage.UseVisualStyleBackColor = true;
            this.btnShowMessage.Click += new System.EventHandler(this.btnShowMessage_Click);
            // 
            // gvMessages
            // 
            this.gvMessages.AllowUserToAddRows = false;
            this.gvMessages.AllowUserToDeleteRows = false;
            this.gvMessages.AllowUserToResizeColumns = false;
            this.gvMessages.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.gvMessages.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvMessages.BackgroundColor = System.Drawing.Color.White;
            this.gvMessages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gvMessages.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gvMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clum1,
            this.clum2,
            this.clum3,
            this.clum4,
            this.clum5,
            this.clum6,
            this.clum7});
            this.gvMessages.Location = new System.Drawing.Point(6, 56);
            this.gvMessages.Name = "gvMessages";
            this.gvMessages.ReadOnly = true;
            this.gvMessages.RowHeadersVisible = false;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.gvMessages.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.gvMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMessages.Size = new System.Drawing.Size(1082, 451);
            this.gvMessages.TabIndex = 1;
            this.gvMessages.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMessages_CellMouseDoubleClick);
            this.gvMessages.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMessages_RowHeaderMouseDoubleClick);
            // 
            // clum1
            // 
            this.clum1.HeaderText = "ردیف";
            this.clum1.Name = "clum1";
            this.clum1.ReadOnly = true;
            this.clum1.TextCode = 405;
            this.clum1.Width = 60;
            // 
            // clum2
            // 
            this.clum2.HeaderText = "عنوان پيام";
            this.clum2.Name = "clum2";
            this.clum2.ReadOnly = true;
            this.clum2.TextCode = 406;
            this.clum2.Width = 380;
            // 
            // clum3
            // 
            this.clum3.HeaderText = "متن پيام";
            this.clum3.Name = "clum3";
            this.clum3.ReadOnly = true;
            this.clum3.TextCode = 407;
            this.clum3.Width = 450;
            // 
            // clum4
            // 
            this.clum4.HeaderText = "تاريخ";
            this.clum4.Name = "clum4";
            this.clum4.ReadOnly = true;
            this.clum4.TextCode = 408;
            this.clum4.Width = 190;
            // 
            // clum5
            // 
            this.clum5.HeaderText = "Body";
            this.clum5.Name = "clum5";
            this.clum5.ReadOnly = true;
            this.clum5.TextCode = 0;
            this.clum5.Visible = false;
            // 
            // clum6
            // 
            this.clum6.HeaderText = "Road";
            this.clum6.Name = "clum6";
            this.clum6.ReadOnly = true;
            this.clum6.TextCode = 0;
            this.clum6.Visible = false;
            // 
            // clum7
            // 
            this.clum7.HeaderText = "ID";
            this.clum7.Name = "clum7";
            this.clum7.ReadOnly = true;
            this.clum7.TextCode = 0;
            this.clum7.Visible = false;
            // 
            // FrmMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1104, 521);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmMessages";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پيام های دريافت شده";
            this.TextCode = 400;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMessages_FormClosing);
            this.Load += new System.EventHandler(this.FrmMessages_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMessages_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMessages_KeyPress);
            this.Resize += new System.EventHandler(this.FrmMessages_Resize);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMessages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
