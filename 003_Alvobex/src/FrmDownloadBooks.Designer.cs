namespace Alvobex
{
    partial class FrmDownloadBooks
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownloadBooks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.downloadTimer = new System.Windows.Forms.Timer(this.components);
            this.tc1 = new System.Windows.Forms.TabControl();
            this.tpDownloadBook = new Alvobex.STabPage();
            this.btnClose = new Alvobex.SButton();
            this.btnStartDownload = new Alvobex.SButton();
            this.grp1 = new Alvobex.SGroupBox();
            this.pnlPreparingData = new System.Windows.Forms.Panel();
            this.lblPreparingData = new Alvobex.SLabel();
            this.prgsPreparingdata = new System.Windows.Forms.ProgressBar();
            this.dgvDownloadList = new System.Windows.Forms.DataGridView();
            this.dgvClumRowNumber = new Alvobex.SDataGridViewTextBoxColumn();
            this.dgvClumBookName = new Alvobex.SDataGridViewTextBoxColumn();
            this.dgvClum3 = new Alvobex.SDataGridViewCheckBoxColumn();
            this.dgvClum4 = new Alvobex.SDataGridViewCheckBoxColumn();
            this.dgvClumTemp = new Alvobex.SDataGridViewTextBoxColumn();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.tc1.SuspendLayout();
            this.tpDownloadBook.SuspendLayout();
            this.grp1.SuspendLayout();
            this.pnlPreparingData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadList)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pause copy.png");
            this.imageList1.Images.SetKeyName(1, "play copy.png");
            this.imageList1.Images.SetKeyName(2, "arrow_down.png");
            this.imageList1.Images.SetKeyName(3, "player_stop1.png");
            // 
            // downloadTimer
            // 
            this.downloadTimer.Interval = 1000;
            this.downloadTimer.Tick += new System.EventHandler(this.downloadTimer_Tick);
            // 
            // tc1
            // 
            this.tc1.Controls.Add(this.tpDownloadBook);
            resources.ApplyResources(this.tc1, "tc1");
            this.tc1.Name = "tc1";
            this.tc1.SelectedIndex = 0;
            // 
            // tpDownloadBook
            // 
            this.tpDownloadBook.Controls.Add(this.btnClose);
            this.tpDownloadBook.Controls.Add(this.btnStartDownload);
            this.tpDownloadBook.Controls.Add(this.grp1);
            resources.ApplyResources(this.tpDownloadBook, "tpDownloadBook");
            this.tpDownloadBook.Name = "tpDownloadBook";
            this.tpDownloadBook.TextCode = 0;
            this.tpDownloadBook.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.TextCode = 227;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStartDownload
            // 
            resources.ApplyResources(this.btnStartDownload, "btnStartDownload");
            this.btnStartDownload.ForeColor = System.Drawing.Color.Black;
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.Tag = "Download";
            this.btnStartDownload.TextCode = 226;
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.btnStartDownload_Click);
            // 
            // grp1
            // 
            resources.ApplyResources(this.grp1, "grp1");
            this.grp1.Controls.Add(this.pnlPreparingData);
            this.grp1.Controls.Add(this.dgvDownloadList);
            this.grp1.Controls.Add(this.progressBarDownload);
            this.grp1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.grp1.Name = "grp1";
            this.grp1.TabStop = false;
            this.grp1.TextCode = 221;
            // 
            // pnlPreparingData
            // 
            this.pnlPreparingData.Controls.Add(this.lblPreparingData);
            this.pnlPreparingData.Controls.Add(this.prgsPreparingdata);
            resources.ApplyResources(this.pnlPreparingData, "pnlPreparingData");
            this.pnlPreparingData.Name = "pnlPreparingData";
            // 
            // lblPreparingData
            // 
            resources.ApplyResources(this.lblPreparingData, "lblPreparingData");
            this.lblPreparingData.BackColor = System.Drawing.Color.White;
            this.lblPreparingData.ForeColor = System.Drawing.Color.Maroon;
            this.lblPreparingData.Name = "lblPreparingData";
            this.lblPreparingData.TextCode = 229;
            // 
            // prgsPreparingdata
            // 
            resources.ApplyResources(this.prgsPreparingdata, "prgsPreparingdata");
            this.prgsPreparingdata.Name = "prgsPreparingdata";
            // 
            // dgvDownloadList
            // 
            this.dgvDownloadList.AllowUserToAddRows = false;
            this.dgvDownloadList.AllowUserToDeleteRows = false;
            this.dgvDownloadList.AllowUserToResizeColumns = false;
            this.dgvDownloadList.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dgvDownloadList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDownloadList.BackgroundColor = System.Drawing.Color.White;
            this.dgvDownloadList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDownloadList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            resources.ApplyResources(this.dgvDownloadList, "dgvDownloadList");
            this.dgvDownloadList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDownloadList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvClumRowNumber,
            this.dgvClumBookName,
            this.dgvClum3,
            this.dgvClum4,
            this.dgvClumTemp});
            this.dgvDownloadList.GridColor = System.Drawing.Color.LightGray;
            this.dgvDownloadList.MultiSelect = false;
            this.dgvDownloadList.Name = "dgvDownloadList";
            this.dgvDownloadList.ReadOnly = true;
            this.dgvDownloadList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvDownloadList.RowHeadersVisible = false;
            this.dgvDownloadList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.dgvDownloadList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDownloadList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDownloadList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDownloadList_CellMouseDown);
            this.dgvDownloadList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDownloadList_ColumnHeaderMouseClick);
            // 
            // dgvClumRowNumber
            // 
            this.dgvClumRowNumber.Frozen = true;
            resources.ApplyResources(this.dgvClumRowNumber, "dgvClumRowNumber");
            this.dgvClumRowNumber.Name = "dgvClumRowNumber";
            this.dgvClumRowNumber.ReadOnly = true;
            this.dgvClumRowNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClumRowNumber.TextCode = 0;
            // 
            // dgvClumBookName
            // 
            this.dgvClumBookName.Frozen = true;
            resources.ApplyResources(this.dgvClumBookName, "dgvClumBookName");
            this.dgvClumBookName.Name = "dgvClumBookName";
            this.dgvClumBookName.ReadOnly = true;
            this.dgvClumBookName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClumBookName.TextCode = 0;
            // 
            // dgvClum3
            // 
            this.dgvClum3.Frozen = true;
            resources.ApplyResources(this.dgvClum3, "dgvClum3");
            this.dgvClum3.Name = "dgvClum3";
            this.dgvClum3.ReadOnly = true;
            this.dgvClum3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClum3.TextCode = 0;
            // 
            // dgvClum4
            // 
            this.dgvClum4.Frozen = true;
            resources.ApplyResources(this.dgvClum4, "dgvClum4");
            this.dgvClum4.Name = "dgvClum4";
            this.dgvClum4.ReadOnly = true;
            this.dgvClum4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvClum4.TextCode = 0;
            // 
            // dgvClumTemp
            // 
            this.dgvClumTemp.Frozen = true;
            resources.ApplyResources(this.dgvClumTemp, "dgvClumTemp");
            this.dgvClumTemp.Name = "dgvClumTemp";
            this.dgvClumTemp.ReadOnly = true;
            this.dgvClumTemp.TextCode = 0;
            // 
            // progressBarDownload
            // 
            resources.ApplyResources(this.progressBarDownload, "progressBarDownload");
            this.progressBarDownload.Name = "progressBarDownload";
            // 
            // FrmDownloadBooks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tc1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDownloadBooks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TextCode = 220;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDownloadBooks_FormClosing);
            this.Load += new System.EventHandler(this.FrmDownloadRemoveBooks_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDownloadBooks_KeyDown);
            this.tc1.ResumeLayout(false);
            this.tpDownloadBook.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.pnlPreparingData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tc1;
        private STabPage tpDownloadBook;
        private SGroupBox grp1;
        private SButton btnStartDownload;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        private SButton btnClose;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer downloadTimer;
        private System.Windows.Forms.DataGridView dgvDownloadList;
        private System.Windows.Forms.ProgressBar prgsPreparingdata;
        private System.Windows.Forms.Panel pnlPreparingData;
        private SLabel lblPreparingData;
        private SDataGridViewTextBoxColumn dgvClumRowNumber;
        private SDataGridViewTextBoxColumn dgvClumBookName;
        private SDataGridViewCheckBoxColumn dgvClum3;
        private SDataGridViewCheckBoxColumn dgvClum4;
        private SDataGridViewTextBoxColumn dgvClumTemp;
    }
}
