using Alvobex.Properties;

namespace Alvobex
{
    partial class ThumbnailRecord
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblRecordName = new SLabel();
            this.picBoxRecordIcon = new System.Windows.Forms.PictureBox();
            this.lblClose = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRecordIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRecordName
            // 
            this.lblRecordName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRecordName.ForeColor = System.Drawing.Color.White;
            this.lblRecordName.Location = new System.Drawing.Point(57, 6);
            this.lblRecordName.Name = "lblRecordName";
            this.lblRecordName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblRecordName.Size = new System.Drawing.Size(774, 41);
            this.lblRecordName.TabIndex = 0;
            this.lblRecordName.Text = "تست";
            this.lblRecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRecordName.TextCode = 0;
            // 
            // picBoxRecordIcon
            // 
            this.picBoxRecordIcon.Dock = System.Windows.Forms.DockStyle.Right;
            this.picBoxRecordIcon.Location = new System.Drawing.Point(837, 0);
            this.picBoxRecordIcon.Name = "picBoxRecordIcon";
            this.picBoxRecordIcon.Size = new System.Drawing.Size(50, 52);
            this.picBoxRecordIcon.TabIndex = 1;
            this.picBoxRecordIcon.TabStop = false;
            // 
            // lblClose
            // 
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClose.Image = Resources.RecordClose_Normal;
            this.lblClose.Location = new System.Drawing.Point(0, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(52, 52);
            this.lblClose.TabIndex = 2;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            this.lblClose.MouseEnter += new System.EventHandler(this.lblClose_MouseEnter);
            this.lblClose.MouseLeave += new System.EventHandler(this.lblClose_MouseLeave);
            // 
            // ThumbnailRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.picBoxRecordIcon);
            this.Controls.Add(this.lblRecordName);
            this.Name = "ThumbnailRecord";
            this.Size = new System.Drawing.Size(887, 52);
            this.Load += new System.EventHandler(this.ThumbnailRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRecordIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SLabel lblRecordName;
        private System.Windows.Forms.PictureBox picBoxRecordIcon;
        private System.Windows.Forms.Label lblClose;
    }
}
