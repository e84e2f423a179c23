/*
 * Builds its controls and sets their texts and fonts, then fills in the version label and the
 * picture, which the designer leaves empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// About the program: the about picture of the current language, the program's name and its
    /// version.
    /// </summary>
    public class FrmAbout : FormWithMessageAndMultiLanguageSet
    {
        private PictureBox picAbout;
        private SLabel lblName;
        private Label lblVersion;
        private SButton btnOK;

        public FrmAbout()
        {
            InitializeComponent();
            IsOpen = true;
            SetControlsTextAndFont(this);
            lblVersion.Text = Languages.GetTextByCode(1596) + " " + FrmCheckUpdate.ProgramVersion;
            picAbout.Image = MisatixPicture.GetAboutImage();
        }

        private void FrmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsOpen = false;
        }

        private void InitializeComponent()
        {
            this.picAbout = new PictureBox();
            this.lblName = new SLabel();
            this.lblVersion = new Label();
            this.btnOK = new SButton();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // picAbout
            // 
            this.picAbout.Location = new Point(12, 12);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new Size(376, 150);
            this.picAbout.SizeMode = PictureBoxSizeMode.Zoom;
            this.picAbout.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblName.Location = new Point(12, 170);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(376, 30);
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblName.TextCode = 43;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 204);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(376, 30);
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(145, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(110, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.TextCode = 1597;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(400, 292);
            this.Controls.Add(this.picAbout);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 1595;
            this.FormClosed += new FormClosedEventHandler(this.FrmAbout_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set in the constructor and cleared in FormClosed.
        /// </summary>
        public static bool IsOpen { get; set; }
    }
}
