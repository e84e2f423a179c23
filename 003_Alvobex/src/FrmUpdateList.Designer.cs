using System.Windows.Forms;
using System.Drawing;
namespace Alvobex
{
    partial class FrmUpdateList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateList));
            this.lblUpdatedAuthorName = new Alvobex.SLabel();
            this.lblAuthorDownloading = new Alvobex.SLabel();
            this.lblUpdatedBookName = new Alvobex.SLabel();
            this.lblBookDownloading = new Alvobex.SLabel();
            this.picBoxUpdatedEntity = new System.Windows.Forms.PictureBox();
            this.LblAll = new System.Windows.Forms.Label();
            this.lblOf = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.picBoxSuccess = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picBox3 = new System.Windows.Forms.PictureBox();
            this.picBox1 = new System.Windows.Forms.PictureBox();
            this.picBox2 = new System.Windows.Forms.PictureBox();
            this.prgs1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new Alvobex.SButton();
            this.lbl1 = new Alvobex.SLabel();
            this.lbl2 = new Alvobex.SLabel();
            this.lbl4 = new Alvobex.SLabel();
            this.lbl3 = new Alvobex.SLabel();
            this.picBoxBookList = new System.Windows.Forms.PictureBox();
            this.picBoxCategories = new System.Windows.Forms.PictureBox();
            this.picBoxAuthors = new System.Windows.Forms.PictureBox();
            this.picBoxTranslators = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUpdatedEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSuccess)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBookList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAuthors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxTranslators)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUpdatedAuthorName
            // 
            resources.ApplyResources(this.lblUpdatedAuthorName, "lblUpdatedAuthorName");
            this.lblUpdatedAuthorName.ForeColor = System.Drawing.Color.Maroon;
            this.lblUpdatedAuthorName.Name = "lblUpdatedAuthorName";
            this.lblUpdatedAuthorName.TextCode = 0;
            // 
            // lblAuthorDownloading
            // 
            resources.ApplyResources(this.lblAuthorDownloading, "lblAuthorDownloading");
            this.lblAuthorDownloading.ForeColor = System.Drawing.Color.Black;
            this.lblAuthorDownloading.Name = "lblAuthorDownloading";
            this.lblAuthorDownloading.TextCode = 299;
            // 
            // lblUpdatedBookName
            // 
            resources.ApplyResources(this.lblUpdatedBookName, "lblUpdatedBookName");
            this.lblUpdatedBookName.ForeColor = System.Drawing.Color.Maroon;
            this.lblUpdatedBookName.Name = "lblUpdatedBookName";
            this.lblUpdatedBookName.TextCode = 0;
            // 
            // lblBookDownloading
            // 
            resources.ApplyResources(this.lblBookDownloading, "lblBookDownloading");
            this.lblBookDownloading.ForeColor = System.Drawing.Color.Black;
            this.lblBookDownloading.Name = "lblBookDownloading";
            this.lblBookDownloading.TextCode = 298;
            // 
            // picBoxUpdatedEntity
            // 
            resources.ApplyResources(this.picBoxUpdatedEntity, "picBoxUpdatedEntity");
            this.picBoxUpdatedEntity.Name = "picBoxUpdatedEntity";
            this.picBoxUpdatedEntity.TabStop = false;
            // 
            // LblAll
            // 
            this.LblAll.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.LblAll, "LblAll");
            this.LblAll.Name = "LblAll";
            // 
            // lblOf
            // 
            this.lblOf.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblOf, "lblOf");
            this.lblOf.Name = "lblOf";
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // picBoxSuccess
            // 
            resources.ApplyResources(this.picBoxSuccess, "picBoxSuccess");
            this.picBoxSuccess.Name = "picBoxSuccess";
            this.picBoxSuccess.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picBox3);
            this.panel1.Controls.Add(this.picBox1);
            this.panel1.Controls.Add(this.picBox2);
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // picBox3
            // 
            resources.ApplyResources(this.picBox3, "picBox3");
            this.picBox3.Name = "picBox3";
            this.picBox3.TabStop = false;
            // 
            // picBox1
            // 
            resources.ApplyResources(this.picBox1, "picBox1");
            this.picBox1.Name = "picBox1";
            this.picBox1.TabStop = false;
            // 
            // picBox2
            // 
            resources.ApplyResources(this.picBox2, "picBox2");
            this.picBox2.Name = "picBox2";
            this.picBox2.TabStop = false;
            // 
            // prgs1
            // 
            resources.ApplyResources(this.prgs1, "prgs1");
            this.prgs1.Name = "prgs1";
            this.prgs1.Click += new System.EventHandler(this.prgs1_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.TextCode = 287;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.ForeColor = System.Drawing.Color.Black;
            this.lbl1.Name = "lbl1";
            this.lbl1.TextCode = 280;
            // 
            // lbl2
            // 
            resources.ApplyResources(this.lbl2, "lbl2");
            this.lbl2.ForeColor = System.Drawing.Color.Black;
            this.lbl2.Name = "lbl2";
            this.lbl2.TextCode = 281;
            // 
            // lbl4
            // 
            resources.ApplyResources(this.lbl4, "lbl4");
            this.lbl4.ForeColor = System.Drawing.Color.Black;
            this.lbl4.Name = "lbl4";
            this.lbl4.TextCode = 283;
            // 
            // lbl3
            // 
            resources.ApplyResources(this.lbl3, "lbl3");
            this.lbl3.ForeColor = System.Drawing.Color.Black;
            this.lbl3.Name = "lbl3";
            this.lbl3.TextCode = 282;
            // 
            // picBoxBookList
            // 
            resources.ApplyResources(this.picBoxBookList, "picBoxBookList");
            this.picBoxBookList.Name = "picBoxBookList";
            this.picBoxBookList.TabStop = false;
            // 
            // picBoxCategories
            // 
            resources.ApplyResources(this.picBoxCategories, "picBoxCategories");
            this.picBoxCategories.Name = "picBoxCategories";
            this.picBoxCategories.TabStop = false;
            // 
            // picBoxAuthors
            // 
            resources.ApplyResources(this.picBoxAuthors, "picBoxAuthors");
            this.picBoxAuthors.Name = "picBoxAuthors";
            this.picBoxAuthors.TabStop = false;
            // 
            // picBoxTranslators
            // 
            resources.ApplyResources(this.picBoxTranslators, "picBoxTranslators");
            this.picBoxTranslators.Name = "picBoxTranslators";
            this.picBoxTranslators.TabStop = false;
            // 
            // FrmUpdateList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.lblUpdatedAuthorName);
            this.Controls.Add(this.lblAuthorDownloading);
            this.Controls.Add(this.lblUpdatedBookName);
            this.Controls.Add(this.lblBookDownloading);
            this.Controls.Add(this.picBoxUpdatedEntity);
            this.Controls.Add(this.LblAll);
            this.Controls.Add(this.lblOf);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.picBoxSuccess);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.prgs1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.picBoxBookList);
            this.Controls.Add(this.picBoxCategories);
            this.Controls.Add(this.picBoxAuthors);
            this.Controls.Add(this.picBoxTranslators);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TextCode = 286;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdateList_FormClosing);
            this.Load += new System.EventHandler(this.FrmUpdateList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUpdateList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUpdatedEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSuccess)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBookList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAuthors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxTranslators)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SLabel lbl1;
        private SLabel lbl4;
        private SLabel lbl2;
        private SLabel lbl3;
        private PictureBox picBox3;
        private PictureBox picBox1;
        private PictureBox picBox2;
        private SButton btnCancel;
        private PictureBox picBoxCategories;
        private PictureBox picBoxTranslators;
        private PictureBox picBoxAuthors;
        private PictureBox picBoxBookList;
        private PictureBox picBoxSuccess;
        private ProgressBar prgs1;
        private Panel panel1;
        private Label lblFrom;
        private Label lblOf;
        private Label LblAll;
        private PictureBox picBoxUpdatedEntity;
        private SLabel lblBookDownloading;
        private SLabel lblUpdatedBookName;
        private SLabel lblUpdatedAuthorName;
        private SLabel lblAuthorDownloading;
    }
}
