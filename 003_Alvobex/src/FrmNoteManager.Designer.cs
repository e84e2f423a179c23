namespace Alvobex
{
    partial class FrmNoteManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNoteManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcNote = new System.Windows.Forms.TabControl();
            this.tpAllNote = new Alvobex.STabPage();
            this.tpAllNote_grp2 = new Alvobex.SGroupBox();
            this.tpAllNote_btnNoteSubjectsManager = new Alvobex.SButton();
            this.tpAllNote_btnRefresh = new Alvobex.SButton();
            this.tpAllNote_btnDeclareNote = new Alvobex.SButton();
            this.tpAllNote_btnShowNote = new Alvobex.SButton();
            this.tpAllNote_btnRemoveNote = new Alvobex.SButton();
            this.tpAllNote_btnEditNote = new Alvobex.SButton();
            this.tpAllNote_gvNotes = new System.Windows.Forms.DataGridView();
            this.tpAllBook_Clum1 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpAllBook_Clum2 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpAllBook_Clum3 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpAllBook_Clum4 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpAllBook_Clum5 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpAllBook_Clum6 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpSgn = new Alvobex.STabPage();
            this.tpSgn_grp2 = new Alvobex.SGroupBox();
            this.button1 = new Alvobex.SButton();
            this.tpSgn_gvNotes = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new Alvobex.SDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new Alvobex.SDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new Alvobex.SDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new Alvobex.SDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new Alvobex.SDataGridViewTextBoxColumn();
            this.tpSgn_BtnShowNote = new Alvobex.SButton();
            this.tpSgn_BtnRemoveNote = new Alvobex.SButton();
            this.tpSgn_btnUpdateNote = new Alvobex.SButton();
            this.tpSgn_grp1 = new Alvobex.SGroupBox();
            this.tpSgn_lvSubject = new System.Windows.Forms.ListView();
            this.SColumnHeader9 = new Alvobex.SColumnHeader();
            this.tcNote.SuspendLayout();
            this.tpAllNote.SuspendLayout();
            this.tpAllNote_grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpAllNote_gvNotes)).BeginInit();
            this.tpSgn.SuspendLayout();
            this.tpSgn_grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tpSgn_gvNotes)).BeginInit();
            this.tpSgn_grp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcNote
            // 
            this.tcNote.Controls.Add(this.tpAllNote);
            this.tcNote.Controls.Add(this.tpSgn);
            resources.ApplyResources(this.tcNote, "tcNote");
            this.tcNote.Name = "tcNote";
            this.tcNote.SelectedIndex = 0;
            // 
            // tpAllNote
            // 
            this.tpAllNote.BackColor = System.Drawing.Color.White;
            this.tpAllNote.Controls.Add(this.tpAllNote_grp2);
            resources.ApplyResources(this.tpAllNote, "tpAllNote");
            this.tpAllNote.Name = "tpAllNote";
            this.tpAllNote.TextCode = 541;
            // 
            // tpAllNote_grp2
            // 
            resources.ApplyResources(this.tpAllNote_grp2, "tpAllNote_grp2");
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_btnNoteSubjectsManager);
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_btnRefresh);
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_btnDeclareNote);
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_btnShowNote);
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_btnRemoveNote);
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_btnEditNote);
            this.tpAllNote_grp2.Controls.Add(this.tpAllNote_gvNotes);
            this.tpAllNote_grp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tpAllNote_grp2.Name = "tpAllNote_grp2";
            this.tpAllNote_grp2.TabStop = false;
            this.tpAllNote_grp2.TextCode = 542;
            // 
            // tpAllNote_btnNoteSubjectsManager
            // 
            resources.ApplyResources(this.tpAllNote_btnNoteSubjectsManager, "tpAllNote_btnNoteSubjectsManager");
            this.tpAllNote_btnNoteSubjectsManager.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_btnNoteSubjectsManager.Name = "tpAllNote_btnNoteSubjectsManager";
            this.tpAllNote_btnNoteSubjectsManager.TextCode = 543;
            this.tpAllNote_btnNoteSubjectsManager.UseVisualStyleBackColor = true;
            this.tpAllNote_btnNoteSubjectsManager.Click += new System.EventHandler(this.tpAllNote_btnNoteSubjectsManager_Click);
            // 
            // tpAllNote_btnRefresh
            // 
            resources.ApplyResources(this.tpAllNote_btnRefresh, "tpAllNote_btnRefresh");
            this.tpAllNote_btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_btnRefresh.Name = "tpAllNote_btnRefresh";
            this.tpAllNote_btnRefresh.TextCode = 544;
            this.tpAllNote_btnRefresh.UseVisualStyleBackColor = true;
            this.tpAllNote_btnRefresh.Click += new System.EventHandler(this.tpAllNote_btnRefresh_Click);
            // 
            // tpAllNote_btnDeclareNote
            // 
            resources.ApplyResources(this.tpAllNote_btnDeclareNote, "tpAllNote_btnDeclareNote");
            this.tpAllNote_btnDeclareNote.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_btnDeclareNote.Name = "tpAllNote_btnDeclareNote";
            this.tpAllNote_btnDeclareNote.TextCode = 545;
            this.tpAllNote_btnDeclareNote.UseVisualStyleBackColor = true;
            this.tpAllNote_btnDeclareNote.Click += new System.EventHandler(this.tpAllNote_btnDeclareNote_Click);
            // 
            // tpAllNote_btnShowNote
            // 
            resources.ApplyResources(this.tpAllNote_btnShowNote, "tpAllNote_btnShowNote");
            this.tpAllNote_btnShowNote.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_btnShowNote.Name = "tpAllNote_btnShowNote";
            this.tpAllNote_btnShowNote.TextCode = 546;
            this.tpAllNote_btnShowNote.UseVisualStyleBackColor = true;
            this.tpAllNote_btnShowNote.Click += new System.EventHandler(this.tpAllNote_btnShowNote_Click);
            // 
            // tpAllNote_btnRemoveNote
            // 
            resources.ApplyResources(this.tpAllNote_btnRemoveNote, "tpAllNote_btnRemoveNote");
            this.tpAllNote_btnRemoveNote.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_btnRemoveNote.Name = "tpAllNote_btnRemoveNote";
            this.tpAllNote_btnRemoveNote.TextCode = 547;
            this.tpAllNote_btnRemoveNote.UseVisualStyleBackColor = true;
            this.tpAllNote_btnRemoveNote.Click += new System.EventHandler(this.tpAllNote_btnRemoveNote_Click);
            // 
            // tpAllNote_btnEditNote
            // 
            resources.ApplyResources(this.tpAllNote_btnEditNote, "tpAllNote_btnEditNote");
            this.tpAllNote_btnEditNote.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_btnEditNote.Name = "tpAllNote_btnEditNote";
            this.tpAllNote_btnEditNote.TextCode = 548;
            this.tpAllNote_btnEditNote.UseVisualStyleBackColor = true;
            this.tpAllNote_btnEditNote.Click += new System.EventHandler(this.tpAllNote_btnEditNote_Click);
            // 
            // tpAllNote_gvNotes
            // 
            this.tpAllNote_gvNotes.AllowUserToAddRows = false;
            this.tpAllNote_gvNotes.AllowUserToDeleteRows = false;
            this.tpAllNote_gvNotes.AllowUserToResizeColumns = false;
            this.tpAllNote_gvNotes.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_gvNotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.tpAllNote_gvNotes, "tpAllNote_gvNotes");
            this.tpAllNote_gvNotes.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(252)))), ((int)(((byte)(205)))));
            this.tpAllNote_gvNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpAllNote_gvNotes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.tpAllNote_gvNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tpAllNote_gvNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tpAllBook_Clum1,
            this.tpAllBook_Clum2,
            this.tpAllBook_Clum3,
            this.tpAllBook_Clum4,
            this.tpAllBook_Clum5,
            this.tpAllBook_Clum6});
            this.tpAllNote_gvNotes.Name = "tpAllNote_gvNotes";
            this.tpAllNote_gvNotes.RowHeadersVisible = false;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.tpAllNote_gvNotes.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.tpAllNote_gvNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tpAllNote_gvNotes.DoubleClick += new System.EventHandler(this.tpAllNote_btnShowNote_Click);
            this.tpAllNote_gvNotes.Resize += new System.EventHandler(this.tpAllNote_gvNotes_Resize);
            // 
            // tpAllBook_Clum1
            // 
            resources.ApplyResources(this.tpAllBook_Clum1, "tpAllBook_Clum1");
            this.tpAllBook_Clum1.Name = "tpAllBook_Clum1";
            this.tpAllBook_Clum1.TextCode = 0;
            // 
            // tpAllBook_Clum2
            // 
            resources.ApplyResources(this.tpAllBook_Clum2, "tpAllBook_Clum2");
            this.tpAllBook_Clum2.Name = "tpAllBook_Clum2";
            this.tpAllBook_Clum2.TextCode = 0;
            // 
            // tpAllBook_Clum3
            // 
            resources.ApplyResources(this.tpAllBook_Clum3, "tpAllBook_Clum3");
            this.tpAllBook_Clum3.Name = "tpAllBook_Clum3";
            this.tpAllBook_Clum3.TextCode = 0;
            // 
            // tpAllBook_Clum4
            // 
            resources.ApplyResources(this.tpAllBook_Clum4, "tpAllBook_Clum4");
            this.tpAllBook_Clum4.Name = "tpAllBook_Clum4";
            this.tpAllBook_Clum4.TextCode = 0;
            // 
            // tpAllBook_Clum5
            // 
            resources.ApplyResources(this.tpAllBook_Clum5, "tpAllBook_Clum5");
            this.tpAllBook_Clum5.Name = "tpAllBook_Clum5";
            this.tpAllBook_Clum5.TextCode = 0;
            // 
            // tpAllBook_Clum6
            // 
            resources.ApplyResources(this.tpAllBook_Clum6, "tpAllBook_Clum6");
            this.tpAllBook_Clum6.Name = "tpAllBook_Clum6";
            this.tpAllBook_Clum6.TextCode = 0;
            // 
            // tpSgn
            // 
            this.tpSgn.BackColor = System.Drawing.Color.White;
            this.tpSgn.Controls.Add(this.tpSgn_grp2);
            this.tpSgn.Controls.Add(this.tpSgn_grp1);
            resources.ApplyResources(this.tpSgn, "tpSgn");
            this.tpSgn.Name = "tpSgn";
            this.tpSgn.TextCode = 554;
            this.tpSgn.Enter += new System.EventHandler(this.TpUpdateBook_Enter);
            // 
            // tpSgn_grp2
            // 
            resources.ApplyResources(this.tpSgn_grp2, "tpSgn_grp2");
            this.tpSgn_grp2.Controls.Add(this.button1);
            this.tpSgn_grp2.Controls.Add(this.tpSgn_gvNotes);
            this.tpSgn_grp2.Controls.Add(this.tpSgn_BtnShowNote);
            this.tpSgn_grp2.Controls.Add(this.tpSgn_BtnRemoveNote);
            this.tpSgn_grp2.Controls.Add(this.tpSgn_btnUpdateNote);
            this.tpSgn_grp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tpSgn_grp2.Name = "tpSgn_grp2";
            this.tpSgn_grp2.TabStop = false;
            this.tpSgn_grp2.TextCode = 557;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.TextCode = 558;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tpSgn_gvNotes
            // 
            this.tpSgn_gvNotes.AllowUserToAddRows = false;
            this.tpSgn_gvNotes.AllowUserToDeleteRows = false;
            this.tpSgn_gvNotes.AllowUserToResizeColumns = false;
            this.tpSgn_gvNotes.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.tpSgn_gvNotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.tpSgn_gvNotes, "tpSgn_gvNotes");
            this.tpSgn_gvNotes.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(252)))), ((int)(((byte)(205)))));
            this.tpSgn_gvNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpSgn_gvNotes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.tpSgn_gvNotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tpSgn_gvNotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.tpSgn_gvNotes.Name = "tpSgn_gvNotes";
            this.tpSgn_gvNotes.RowHeadersVisible = false;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.tpSgn_gvNotes.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.tpSgn_gvNotes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tpSgn_gvNotes.DoubleClick += new System.EventHandler(this.tpSgn_BtnShowNote_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.TextCode = 0;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.TextCode = 0;
            // 
            // dataGridViewTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.TextCode = 0;
            // 
            // dataGridViewTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.TextCode = 0;
            // 
            // dataGridViewTextBoxColumn6
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.TextCode = 0;
            // 
            // tpSgn_BtnShowNote
            // 
            resources.ApplyResources(this.tpSgn_BtnShowNote, "tpSgn_BtnShowNote");
            this.tpSgn_BtnShowNote.ForeColor = System.Drawing.Color.Black;
            this.tpSgn_BtnShowNote.Name = "tpSgn_BtnShowNote";
            this.tpSgn_BtnShowNote.TextCode = 559;
            this.tpSgn_BtnShowNote.UseVisualStyleBackColor = true;
            this.tpSgn_BtnShowNote.Click += new System.EventHandler(this.tpSgn_BtnShowNote_Click);
            // 
            // tpSgn_BtnRemoveNote
            // 
            resources.ApplyResources(this.tpSgn_BtnRemoveNote, "tpSgn_BtnRemoveNote");
            this.tpSgn_BtnRemoveNote.ForeColor = System.Drawing.Color.Black;
            this.tpSgn_BtnRemoveNote.Name = "tpSgn_BtnRemoveNote";
            this.tpSgn_BtnRemoveNote.TextCode = 560;
            this.tpSgn_BtnRemoveNote.UseVisualStyleBackColor = true;
            this.tpSgn_BtnRemoveNote.Click += new System.EventHandler(this.tpSgn_BtnRemoveNote_Click);
            // 
            // tpSgn_btnUpdateNote
            // 
            resources.ApplyResources(this.tpSgn_btnUpdateNote, "tpSgn_btnUpdateNote");
            this.tpSgn_btnUpdateNote.ForeColor = System.Drawing.Color.Black;
            this.tpSgn_btnUpdateNote.Name = "tpSgn_btnUpdateNote";
            this.tpSgn_btnUpdateNote.TextCode = 561;
            this.tpSgn_btnUpdateNote.UseVisualStyleBackColor = true;
            this.tpSgn_btnUpdateNote.Click += new System.EventHandler(this.tpSgn_btnUpdateNote_Click);
            // 
            // tpSgn_grp1
            // 
            resources.ApplyResources(this.tpSgn_grp1, "tpSgn_grp1");
            this.tpSgn_grp1.Controls.Add(this.tpSgn_lvSubject);
            this.tpSgn_grp1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tpSgn_grp1.Name = "tpSgn_grp1";
            this.tpSgn_grp1.TabStop = false;
            this.tpSgn_grp1.TextCode = 555;
            // 
            // tpSgn_lvSubject
            // 
            resources.ApplyResources(this.tpSgn_lvSubject, "tpSgn_lvSubject");
            this.tpSgn_lvSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(230)))));
            this.tpSgn_lvSubject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SColumnHeader9});
            this.tpSgn_lvSubject.FullRowSelect = true;
            this.tpSgn_lvSubject.GridLines = true;
            this.tpSgn_lvSubject.MultiSelect = false;
            this.tpSgn_lvSubject.Name = "tpSgn_lvSubject";
            this.tpSgn_lvSubject.UseCompatibleStateImageBehavior = false;
            this.tpSgn_lvSubject.View = System.Windows.Forms.View.Details;
            this.tpSgn_lvSubject.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.tpSgn_lvSubject_ItemSelectionChanged);
            // 
            // SColumnHeader9
            // 
            resources.ApplyResources(this.SColumnHeader9, "SColumnHeader9");
            this.SColumnHeader9.TextCode = 556;
            // 
            // FrmNoteManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tcNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FrmNoteManager";
            this.ShowIcon = false;
            this.TextCode = 540;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNoteManager_FormClosing);
            this.Load += new System.EventHandler(this.FrmNoteManager_Load);
            this.Shown += new System.EventHandler(this.FrmNoteManager_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNoteManager_KeyDown);
            this.Resize += new System.EventHandler(this.FrmNoteManager_Resize);
            this.tcNote.ResumeLayout(false);
            this.tpAllNote.ResumeLayout(false);
            this.tpAllNote_grp2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpAllNote_gvNotes)).EndInit();
            this.tpSgn.ResumeLayout(false);
            this.tpSgn_grp2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tpSgn_gvNotes)).EndInit();
            this.tpSgn_grp1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TabControl tcNote;
        private STabPage tpAllNote;
        private SGroupBox tpAllNote_grp2;
        public STabPage tpSgn;
        private System.Windows.Forms.DataGridView tpAllNote_gvNotes;
        private SButton tpAllNote_btnDeclareNote;
        private SButton tpAllNote_btnShowNote;
        private SButton tpAllNote_btnRemoveNote;
        private SButton tpAllNote_btnEditNote;
        private SGroupBox tpSgn_grp2;
        private SGroupBox tpSgn_grp1;
        private System.Windows.Forms.ListView tpSgn_lvSubject;
        private SColumnHeader SColumnHeader9;
        private SButton tpSgn_BtnShowNote;
        private SButton tpSgn_BtnRemoveNote;
        private SButton tpSgn_btnUpdateNote;
        private System.Windows.Forms.DataGridView tpSgn_gvNotes;
        private SButton tpAllNote_btnRefresh;
        private SButton button1;
        private SButton tpAllNote_btnNoteSubjectsManager;
        private SDataGridViewTextBoxColumn tpAllBook_Clum1;
        private SDataGridViewTextBoxColumn tpAllBook_Clum2;
        private SDataGridViewTextBoxColumn tpAllBook_Clum3;
        private SDataGridViewTextBoxColumn tpAllBook_Clum4;
        private SDataGridViewTextBoxColumn tpAllBook_Clum5;
        private SDataGridViewTextBoxColumn tpAllBook_Clum6;
        private SDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private SDataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private SDataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private SDataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private SDataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    }
}
