/*
 * Shows a dialog where the user ticks one or more book languages, each checkbox in grp1 being
 * identified by its Tag. The constructor takes the earlier selection, which is "all", a
 * comma-separated list of tags, or a single tag, and the Load handler ticks the matching boxes.
 * Every checkbox's CheckedChanged recomputes whether OK is enabled, so OK stays disabled while
 * nothing is ticked. Clicking OK writes the selection back in the same string format to
 * SelectedLanguage, sets IsSelectedLanguage and closes the form.
 */
using System;
using System.Windows.Forms;
namespace Alvobex
{
    public class FrmSelectBookLanguage : FormWithMessageAndMultiLanguageSet
    {
        /// <summary>
        /// Only btnOK_Click sets this to true, so closing the form any other way leaves it false.
        /// </summary>
        public bool IsSelectedLanguage { get; set; }
        public string SelectedLanguage { get; set; }
        private string _alreadySelectedBookLanguage;
        private SGroupBox grp1;
        private SCheckBox chkUrdu;
        private SCheckBox chkEnglish;
        private SCheckBox chkArabic;
        private SCheckBox chkFarsi;
        private PictureBox picBoxMalay;
        private PictureBox picBoxPashto;
        private PictureBox picBoxTajiki;
        private PictureBox picBoxUrdu;
        private PictureBox picBoxEnglish;
        private PictureBox picBoxArabic;
        private PictureBox picBoxFarsi;
        private SCheckBox chkMalay;
        private SCheckBox chkPashto;
        private SCheckBox chkTajiki;
        private SGroupBox grp2;
        private SButton btnOK;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The earlier selection is only stored here; the boxes are ticked later, in the Load
        /// handler.
        /// </summary>
        public FrmSelectBookLanguage(string alreadiSelectedLanguage)
        {
            InitializeComponent();
            _alreadySelectedBookLanguage = alreadiSelectedLanguage;
            SetControlsTextAndFont(this);
        }

        private void FrmSelectBookLanguage_Load(object sender, EventArgs e)
        {
            switch (_alreadySelectedBookLanguage)
            {
                case "all":
                    SelectAllLanguage();
                    break;
                // Split keeps the pieces exactly as written, so each piece must equal a Tag
                // exactly to tick a box.
                case string language when language.IndexOf(',') >= 0:
                    {
                        foreach (var lang in language.Split(','))
                        {
                            CheckLanguageByTag(lang);
                        }
                    }
                    break;
                // This branch handles a single tag. A null or unknown value matches no box, so
                // every box stays unticked.
                default:
                    {
                        CheckLanguageByTag(_alreadySelectedBookLanguage);
                    }
                    break;
            }
            // With no box ticked no CheckedChanged ran, so OK is set here as it would be there.
            chkLang_CheckedChanged(null, EventArgs.Empty);
        }
        private void SelectAllLanguage()
        {
            foreach (Control ctrl in grp1.Controls)
                if (ctrl is CheckBox)
                    (ctrl as CheckBox).Checked = true;
        }
        /// <summary>
        /// Ticks every checkbox whose Tag equals the given string, using an exact, case-sensitive
        /// match. It never unticks any box, so repeated calls add to the selection.
        /// </summary>
        private void CheckLanguageByTag(string language)
        {
            foreach (Control ctrl in grp1.Controls)
                if (ctrl is CheckBox && ctrl.Tag.ToString() == language)
                {
                    (ctrl as CheckBox).Checked = true;
                }
        }
        /// <summary>
        /// Picture boxes in grp1 are skipped by the CheckBox test, so only ticked language boxes
        /// are counted.
        /// </summary>
        private int NumberOfSelectedLanguage()
        {
            int n = 0;
            foreach (Control ctrl in grp1.Controls)
                if (ctrl is CheckBox && (ctrl as CheckBox).Checked)
                {
                    n++;
                }
            return n;
        }
        private void chkLang_CheckedChanged(object sender, EventArgs e)
        {
            if (NumberOfSelectedLanguage() == 0)
                btnOK.Enabled = false;
            else
                btnOK.Enabled = true;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IsSelectedLanguage = true;
            SelectedLanguage = GetSelectedLanguage();
            this.Close();
        }

        private string GetSelectedLanguage()
        {
            string selectedLanguage = "";
            int numberOfSelectedLanguage = NumberOfSelectedLanguage();
            // grp1 holds seven checkboxes, so ticking all of them yields "all", which the Load
            // handler reads back.
            if (numberOfSelectedLanguage == 7)
                return "all";
            else
            {
                // Tags are joined in the order of grp1.Controls. For example, ticking Farsi and
                // English gives "en,fa," because chkEnglish was added before chkFarsi, and the
                // trailing comma is removed below. A single ticked box gives just its tag, with no
                // comma.
                foreach (Control ctrl in grp1.Controls)
                    if (ctrl is CheckBox && (ctrl as CheckBox).Checked)
                    {
                        selectedLanguage += ctrl.Tag;
                        if (numberOfSelectedLanguage > 1)
                            selectedLanguage += ",";
                    }
                //remove last , if existed 
                if (selectedLanguage.Length > 0 && selectedLanguage[selectedLanguage.Length - 1] == ',')
                {
                    return selectedLanguage.Substring(0, selectedLanguage.Length - 1);
                }
                else
                    return selectedLanguage;
            }
        }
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectBookLanguage));
            this.grp1 = new Alvobex.SGroupBox();
            this.picBoxMalay = new System.Windows.Forms.PictureBox();
            this.picBoxPashto = new System.Windows.Forms.PictureBox();
            this.picBoxTajiki = new System.Windows.Forms.PictureBox();
            this.picBoxUrdu = new System.Windows.Forms.PictureBox();
            this.picBoxEnglish = new System.Windows.Forms.PictureBox();
            this.picBoxArabic = new System.Windows.Forms.PictureBox();
            this.picBoxFarsi = new System.Windows.Forms.PictureBox();
            this.chkMalay = new Alvobex.SCheckBox();
            this.chkPashto = new Alvobex.SCheckBox();
            this.chkTajiki = new Alvobex.SCheckBox();
            this.chkUrdu = new Alvobex.SCheckBox();
            this.chkEnglish = new Alvobex.SCheckBox();
            this.chkArabic = new Alvobex.SCheckBox();
            this.chkFarsi = new Alvobex.SCheckBox();
            this.grp2 = new Alvobex.SGroupBox();
            this.btnOK = new Alvobex.SButton();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMalay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPashto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxTajiki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUrdu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEnglish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxArabic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFarsi)).BeginInit();
            this.grp2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp1
            // 
            this.grp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp1.Controls.Add(this.picBoxMalay);
            this.grp1.Controls.Add(this.picBoxPashto);
            this.grp1.Controls.Add(this.picBoxTajiki);
            this.grp1.Controls.Add(this.picBoxUrdu);
            this.grp1.Controls.Add(this.picBoxEnglish);
            this.grp1.Controls.Add(this.picBoxArabic);
            this.grp1.Controls.Add(this.picBoxFarsi);
            this.grp1.Controls.Add(this.chkMalay);
            this.grp1.Controls.Add(this.chkPashto);
            this.grp1.Controls.Add(this.chkTajiki);
            this.grp1.Controls.Add(this.chkUrdu);
            this.grp1.Controls.Add(this.chkEnglish);
            this.grp1.Controls.Add(this.chkArabic);
            this.grp1.Controls.Add(this.chkFarsi);
            this.grp1.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.grp1.ForeColor = System.Drawing.Color.Maroon;
            this.grp1.Location = new System.Drawing.Point(6, 5);
            this.grp1.Name = "grp1";
            this.grp1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.grp1.Size = new System.Drawing.Size(335, 324);
            this.grp1.TabIndex = 2;
            this.grp1.TabStop = false;
            this.grp1.Text = "انتخاب زبان کتاب ها";
            this.grp1.TextCode = 1200;
            // 
            // picBoxMalay
            // 
            this.picBoxMalay.Image = ((System.Drawing.Image)(resources.GetObject("picBoxMalay.Image")));
            this.picBoxMalay.Location = new System.Drawing.Point(260, 277);
            this.picBoxMalay.Name = "picBoxMalay";
            this.picBoxMalay.Size = new System.Drawing.Size(32, 32);
            this.picBoxMalay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxMalay.TabIndex = 13;
            this.picBoxMalay.TabStop = false;
            // 
            // picBoxPashto
            // 
            this.picBoxPashto.Image = ((System.Drawing.Image)(resources.GetObject("picBoxPashto.Image")));
            this.picBoxPashto.Location = new System.Drawing.Point(260, 237);
            this.picBoxPashto.Name = "picBoxPashto";
            this.picBoxPashto.Size = new System.Drawing.Size(32, 32);
            this.picBoxPashto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxPashto.TabIndex = 12;
            this.picBoxPashto.TabStop = false;
            // 
            // picBoxTajiki
            // 
            this.picBoxTajiki.Image = ((System.Drawing.Image)(resources.GetObject("picBoxTajiki.Image")));
            this.picBoxTajiki.Location = new System.Drawing.Point(260, 198);
            this.picBoxTajiki.Name = "picBoxTajiki";
            this.picBoxTajiki.Size = new System.Drawing.Size(32, 32);
            this.picBoxTajiki.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxTajiki.TabIndex = 11;
            this.picBoxTajiki.TabStop = false;
            // 
            // picBoxUrdu
            // 
            this.picBoxUrdu.Image = ((System.Drawing.Image)(resources.GetObject("picBoxUrdu.Image")));
            this.picBoxUrdu.Location = new System.Drawing.Point(260, 157);
            this.picBoxUrdu.Name = "picBoxUrdu";
            this.picBoxUrdu.Size = new System.Drawing.Size(32, 32);
            this.picBoxUrdu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxUrdu.TabIndex = 10;
            this.picBoxUrdu.TabStop = false;
            // 
            // picBoxEnglish
            // 
            this.picBoxEnglish.Image = ((System.Drawing.Image)(resources.GetObject("picBoxEnglish.Image")));
            this.picBoxEnglish.Location = new System.Drawing.Point(260, 117);
            this.picBoxEnglish.Name = "picBoxEnglish";
            this.picBoxEnglish.Size = new System.Drawing.Size(32, 32);
            this.picBoxEnglish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxEnglish.TabIndex = 9;
            this.picBoxEnglish.TabStop = false;
            // 
            // picBoxArabic
            // 
            this.picBoxArabic.Image = ((System.Drawing.Image)(resources.GetObject("picBoxArabic.Image")));
            this.picBoxArabic.Location = new System.Drawing.Point(260, 79);
            this.picBoxArabic.Name = "picBoxArabic";
            this.picBoxArabic.Size = new System.Drawing.Size(32, 32);
            this.picBoxArabic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxArabic.TabIndex = 8;
            this.picBoxArabic.TabStop = false;
            // 
            // picBoxFarsi
            // 
            this.picBoxFarsi.Image = ((System.Drawing.Image)(resources.GetObject("picBoxFarsi.Image")));
            this.picBoxFarsi.Location = new System.Drawing.Point(260, 38);
            this.picBoxFarsi.Name = "picBoxFarsi";
            this.picBoxFarsi.Size = new System.Drawing.Size(32, 32);
            this.picBoxFarsi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxFarsi.TabIndex = 7;
            this.picBoxFarsi.TabStop = false;
            // 
            // chkMalay
            // 
            this.chkMalay.ForeColor = System.Drawing.Color.Black;
            this.chkMalay.Location = new System.Drawing.Point(65, 277);
            this.chkMalay.Name = "chkMalay";
            this.chkMalay.Size = new System.Drawing.Size(186, 34);
            this.chkMalay.TabIndex = 6;
            this.chkMalay.Tag = "my";
            this.chkMalay.Text = "مالایی";
            this.chkMalay.TextCode = 1156;
            this.chkMalay.UseVisualStyleBackColor = true;
            this.chkMalay.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // chkPashto
            // 
            this.chkPashto.ForeColor = System.Drawing.Color.Black;
            this.chkPashto.Location = new System.Drawing.Point(65, 237);
            this.chkPashto.Name = "chkPashto";
            this.chkPashto.Size = new System.Drawing.Size(186, 34);
            this.chkPashto.TabIndex = 5;
            this.chkPashto.Tag = "pa";
            this.chkPashto.Text = "پشتو";
            this.chkPashto.TextCode = 1155;
            this.chkPashto.UseVisualStyleBackColor = true;
            this.chkPashto.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // chkTajiki
            // 
            this.chkTajiki.ForeColor = System.Drawing.Color.Black;
            this.chkTajiki.Location = new System.Drawing.Point(65, 197);
            this.chkTajiki.Name = "chkTajiki";
            this.chkTajiki.Size = new System.Drawing.Size(186, 34);
            this.chkTajiki.TabIndex = 4;
            this.chkTajiki.Tag = "ta";
            this.chkTajiki.Text = "تاجیکی";
            this.chkTajiki.TextCode = 1154;
            this.chkTajiki.UseVisualStyleBackColor = true;
            this.chkTajiki.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // chkUrdu
            // 
            this.chkUrdu.ForeColor = System.Drawing.Color.Black;
            this.chkUrdu.Location = new System.Drawing.Point(65, 157);
            this.chkUrdu.Name = "chkUrdu";
            this.chkUrdu.Size = new System.Drawing.Size(186, 34);
            this.chkUrdu.TabIndex = 3;
            this.chkUrdu.Tag = "ur";
            this.chkUrdu.Text = "اردو";
            this.chkUrdu.TextCode = 1153;
            this.chkUrdu.UseVisualStyleBackColor = true;
            this.chkUrdu.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // chkEnglish
            // 
            this.chkEnglish.ForeColor = System.Drawing.Color.Black;
            this.chkEnglish.Location = new System.Drawing.Point(65, 117);
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.Size = new System.Drawing.Size(186, 34);
            this.chkEnglish.TabIndex = 2;
            this.chkEnglish.Tag = "en";
            this.chkEnglish.Text = "انگلیسی";
            this.chkEnglish.TextCode = 1152;
            this.chkEnglish.UseVisualStyleBackColor = true;
            this.chkEnglish.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // chkArabic
            // 
            this.chkArabic.ForeColor = System.Drawing.Color.Black;
            this.chkArabic.Location = new System.Drawing.Point(65, 77);
            this.chkArabic.Name = "chkArabic";
            this.chkArabic.Size = new System.Drawing.Size(186, 34);
            this.chkArabic.TabIndex = 1;
            this.chkArabic.Tag = "ar";
            this.chkArabic.Text = "عربی";
            this.chkArabic.TextCode = 1151;
            this.chkArabic.UseVisualStyleBackColor = true;
            this.chkArabic.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // chkFarsi
            // 
            this.chkFarsi.ForeColor = System.Drawing.Color.Black;
            this.chkFarsi.Location = new System.Drawing.Point(65, 38);
            this.chkFarsi.Name = "chkFarsi";
            this.chkFarsi.Size = new System.Drawing.Size(186, 34);
            this.chkFarsi.TabIndex = 0;
            this.chkFarsi.Tag = "fa";
            this.chkFarsi.Text = "فارسی";
            this.chkFarsi.TextCode = 1150;
            this.chkFarsi.UseVisualStyleBackColor = true;
            this.chkFarsi.CheckedChanged += new System.EventHandler(this.chkLang_CheckedChanged);
            // 
            // grp2
            // 
            this.grp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp2.Controls.Add(this.btnOK);
            this.grp2.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.grp2.ForeColor = System.Drawing.Color.Maroon;
            this.grp2.Location = new System.Drawing.Point(6, 321);
            this.grp2.Name = "grp2";
            this.grp2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.grp2.Size = new System.Drawing.Size(335, 64);
            this.grp2.TabIndex = 3;
            this.grp2.TabStop = false;
            this.grp2.TextCode = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Nazli", 12.75F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(190, 19);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnOK.Size = new System.Drawing.Size(139, 39);
            this.btnOK.TabIndex = 52;
            this.btnOK.Tag = "Cancel";
            this.btnOK.Text = "تایید";
            this.btnOK.TextCode = 1201;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmSelectBookLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(347, 388);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.grp2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectBookLanguage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmSelectBookLanguage_Load);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMalay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPashto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxTajiki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUrdu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxEnglish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxArabic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFarsi)).EndInit();
            this.grp2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
