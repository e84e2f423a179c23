using System.Windows.Forms;
using System.Drawing;
namespace Alvobex
{
    partial class NewsPanel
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
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewsPanel));
            this.NewsPicBox = new System.Windows.Forms.PictureBox();
            this.lblNewsDate = new Alvobex.SLabel();
            this.lblNewsTitle = new Alvobex.SLabel();
            this.lblNewsBody = new Alvobex.SLabel();
            ((System.ComponentModel.ISupportInitialize)(this.NewsPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // NewsPicBox
            // 
            this.NewsPicBox.Image = ((System.Drawing.Image)(resources.GetObject("NewsPicBox.Image")));
            this.NewsPicBox.Location = new System.Drawing.Point(0, 0);
            this.NewsPicBox.Name = "NewsPicBox";
            this.NewsPicBox.Size = new System.Drawing.Size(120, 150);
            this.NewsPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.NewsPicBox.TabIndex = 119;
            this.NewsPicBox.TabStop = false;
            this.NewsPicBox.Click += new System.EventHandler(this.ctrl_Click);
            this.NewsPicBox.MouseEnter += new System.EventHandler(this.News_MouseEnter);
            this.NewsPicBox.MouseLeave += new System.EventHandler(this.News_MouseLeave);
            // 
            // lblNewsDate
            // 
            this.lblNewsDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewsDate.BackColor = System.Drawing.Color.Transparent;
            this.lblNewsDate.Font = new System.Drawing.Font("Nazli", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblNewsDate.ForeColor = System.Drawing.Color.Maroon;
            this.lblNewsDate.Location = new System.Drawing.Point(167, 118);
            this.lblNewsDate.Name = "lblNewsDate";
            this.lblNewsDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblNewsDate.Size = new System.Drawing.Size(582, 30);
            this.lblNewsDate.TabIndex = 124;
            this.lblNewsDate.Text = "25/10/1392 هجری شمسی";
            this.lblNewsDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewsDate.TextCode = 0;
            this.lblNewsDate.Click += new System.EventHandler(this.ctrl_Click);
            this.lblNewsDate.MouseEnter += new System.EventHandler(this.News_MouseEnter);
            this.lblNewsDate.MouseLeave += new System.EventHandler(this.News_MouseLeave);
            // 
            // lblNewsTitle
            // 
            this.lblNewsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewsTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblNewsTitle.Font = new System.Drawing.Font("Nazli", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblNewsTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblNewsTitle.Location = new System.Drawing.Point(166, 0);
            this.lblNewsTitle.Name = "lblNewsTitle";
            this.lblNewsTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblNewsTitle.Size = new System.Drawing.Size(583, 29);
            this.lblNewsTitle.TabIndex = 117;
            this.lblNewsTitle.Text = "فرا رسیدن عید سعید فطر مبارک باد";
            this.lblNewsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewsTitle.TextCode = 0;
            this.lblNewsTitle.Click += new System.EventHandler(this.ctrl_Click);
            this.lblNewsTitle.MouseEnter += new System.EventHandler(this.News_MouseEnter);
            this.lblNewsTitle.MouseLeave += new System.EventHandler(this.News_MouseLeave);
            // 
            // lblNewsBody
            // 
            this.lblNewsBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNewsBody.BackColor = System.Drawing.Color.Transparent;
            this.lblNewsBody.Font = new System.Drawing.Font("Nazli", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblNewsBody.ForeColor = System.Drawing.Color.Black;
            this.lblNewsBody.Location = new System.Drawing.Point(128, 29);
            this.lblNewsBody.Name = "lblNewsBody";
            this.lblNewsBody.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblNewsBody.Size = new System.Drawing.Size(619, 86);
            this.lblNewsBody.TabIndex = 121;
            this.lblNewsBody.Text = resources.GetString("lblNewsBody.Text");
            this.lblNewsBody.TextCode = 0;
            this.lblNewsBody.UseCompatibleTextRendering = true;
            this.lblNewsBody.Click += new System.EventHandler(this.ctrl_Click);
            this.lblNewsBody.MouseEnter += new System.EventHandler(this.News_MouseEnter);
            this.lblNewsBody.MouseLeave += new System.EventHandler(this.News_MouseLeave);
            // 
            // NewsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.NewsPicBox);
            this.Controls.Add(this.lblNewsDate);
            this.Controls.Add(this.lblNewsTitle);
            this.Controls.Add(this.lblNewsBody);
            this.DoubleBuffered = true;
            this.Name = "NewsPanel";
            this.Size = new System.Drawing.Size(750, 150);
            this.Click += new System.EventHandler(this.ctrl_Click);
            this.MouseEnter += new System.EventHandler(this.News_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.News_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.NewsPicBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SLabel lblNewsTitle;
        private PictureBox NewsPicBox;
        private SLabel lblNewsDate;
        private SLabel lblNewsBody;
    }
}
