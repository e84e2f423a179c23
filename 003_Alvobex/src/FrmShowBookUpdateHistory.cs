/*
 * Binds the book update history table to a grid whose three columns are matched to its fields by
 * DataPropertyName, since automatic columns are turned off.
 */
using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Lists the history of book updates.
    /// </summary>
    public class FrmShowBookUpdateHistory : FormWithMessageAndMultiLanguageSet
    {
        private DataGridView dgvHistory;
        private SDataGridViewTextBoxColumn dgvClumBookSiteID;
        private SDataGridViewTextBoxColumn dgvClumBookName;
        private SDataGridViewTextBoxColumn dgvClumUpdateDate;

        public FrmShowBookUpdateHistory()
        {
            InitializeComponent();
            SetControlsTextAndFont(this);
            dgvHistory.DataSource = Data.GetBookUpdateHistory();
        }

        private void InitializeComponent()
        {
            this.dgvHistory = new DataGridView();
            this.dgvClumBookSiteID = new SDataGridViewTextBoxColumn();
            this.dgvClumBookName = new SDataGridViewTextBoxColumn();
            this.dgvClumUpdateDate = new SDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AutoGenerateColumns = false;
            this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistory.Columns.AddRange(new DataGridViewColumn[] { this.dgvClumBookSiteID, this.dgvClumBookName, this.dgvClumUpdateDate });
            this.dgvHistory.Dock = DockStyle.Fill;
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // dgvClumBookSiteID
            // 
            this.dgvClumBookSiteID.DataPropertyName = "Book_SiteID";
            this.dgvClumBookSiteID.Name = "dgvClumBookSiteID";
            this.dgvClumBookSiteID.TextCode = 156;
            this.dgvClumBookSiteID.Width = 80;
            // 
            // dgvClumBookName
            // 
            this.dgvClumBookName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvClumBookName.DataPropertyName = "BookName";
            this.dgvClumBookName.Name = "dgvClumBookName";
            this.dgvClumBookName.TextCode = 223;
            // 
            // dgvClumUpdateDate
            // 
            this.dgvClumUpdateDate.DataPropertyName = "Update_Date";
            this.dgvClumUpdateDate.Name = "dgvClumUpdateDate";
            this.dgvClumUpdateDate.TextCode = 1555;
            this.dgvClumUpdateDate.Width = 160;
            // 
            // FrmShowBookUpdateHistory
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgvHistory);
            this.Name = "FrmShowBookUpdateHistory";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 148;
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
