#region

using System.Windows.Forms;

#endregion

namespace Alvobex
{
    partial class FrmSwitchForms
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlRecords = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlRecords
            // 
            this.pnlRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlRecords.AutoScroll = true;
            this.pnlRecords.Location = new System.Drawing.Point(0, 0);
            this.pnlRecords.Name = "pnlRecords";
            this.pnlRecords.Size = new System.Drawing.Size(1155, 705);
            this.pnlRecords.TabIndex = 0;
            this.pnlRecords.Click += new System.EventHandler(this.panel1_Click);
            this.pnlRecords.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // FrmSwitchForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1155, 705);
            this.ControlBox = false;
            this.Controls.Add(this.pnlRecords);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmSwitchForms";
            this.Opacity = 0.9D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmSwitchForms";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSwitchForms_Load);
            this.Click += new System.EventHandler(this.FrmSwitchForms_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSwitchForms_KeyDown);
            this.ResumeLayout(false);

        }

        private Panel pnlRecords;
    }
}
