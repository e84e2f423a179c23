/*
 * A fixed dialog with a localized text, a website link and an OK button pressed by both Enter and
 * Esc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// How to contact the makers of the program: a short text and the website, which opens in
    /// the browser.
    /// </summary>
    public class FrmContactUs : FormWithMessageAndMultiLanguageSet
    {
        private SLabel lblText;
        private LinkLabel lnkWebsite;
        private SButton btnOK;

        public FrmContactUs()
        {
            InitializeComponent();
            SetControlsTextAndFont(this);
        }

        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address is read from the label's own Text, so changing the shown address also
            // changes where the link goes.
            FrmMain.OpenLink(lnkWebsite.Text);
        }

        private void InitializeComponent()
        {
            this.lblText = new SLabel();
            this.lnkWebsite = new LinkLabel();
            this.btnOK = new SButton();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(416, 60);
            this.lblText.TextCode = 1601;
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.Location = new Point(12, 78);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.RightToLeft = RightToLeft.No;
            this.lnkWebsite.Size = new Size(416, 30);
            this.lnkWebsite.TabIndex = 1;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "http://www.examplebooks.example/";
            this.lnkWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(165, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(110, 36);
            this.btnOK.TabIndex = 0;
            this.btnOK.TextCode = 1597;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FrmContactUs
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(440, 164);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lnkWebsite);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmContactUs";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TextCode = 1600;
            this.ResumeLayout(false);
        }
    }
}
