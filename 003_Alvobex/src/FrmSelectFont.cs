/*
 * A settings dialog for choosing the font family and text color of four kinds of editor text (body
 * text, ayah, footnote and title), each shown live on its own preview label. Load copies the
 * stored values from Registery onto the labels. Each font or color button opens a system dialog
 * seeded from Registery and changes only its preview label. OK writes all four font names and
 * colors from the labels back to Registery, while Cancel just closes. Point size and style are
 * fixed per label, so only the family name and color are kept.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
	public class FrmSelectFont : Alvobex.BaseForm
	{
		private Alvobex.SGroupBox grp1;
		private Alvobex.SLabel lblTextPreview;
		private Alvobex.SButton btnSelectTextColor;
		private Alvobex.SButton btnSelectTextFont;
		private Alvobex.SGroupBox grp2;
		private Alvobex.SLabel lblAyahPreview;
		private Alvobex.SButton btnSelectAyahColor;
		private Alvobex.SButton btnSelectAyahFont;
		private Alvobex.SGroupBox grp3;
		private Alvobex.SLabel lblFootNotePreview;
		private Alvobex.SButton btnSelectFootNoteColor;
		private Alvobex.SButton btnSelectFootNoteFont;
		private Alvobex.SGroupBox grp4;
		private Alvobex.SLabel lblTitlePreview;
		private Alvobex.SButton btnSelectTitleColor;
		private Alvobex.SButton btnSelectTitleFont;
		private Alvobex.SButton btnCancel;
		private Alvobex.SButton btnOK;

		/// <summary>
		/// Set to true only by OK, and only when some value differs. It is never reset here, so the
		/// caller reads it after the dialog closes.
		/// </summary>
		public bool SettingChanged { get; set; }
		private System.ComponentModel.IContainer components = null;

		public FrmSelectFont()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so that every control passed through this form
			// already exists.
			SetControlsTextAndFont(this);
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// The preview fonts and colors set here are replaced in Load by the stored values.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectFont));
			this.grp4 = new Alvobex.SGroupBox();
			this.lblTitlePreview = new Alvobex.SLabel();
			this.btnSelectTitleColor = new Alvobex.SButton();
			this.btnSelectTitleFont = new Alvobex.SButton();
			this.grp1 = new Alvobex.SGroupBox();
			this.lblTextPreview = new Alvobex.SLabel();
			this.btnSelectTextColor = new Alvobex.SButton();
			this.btnSelectTextFont = new Alvobex.SButton();
			this.grp2 = new Alvobex.SGroupBox();
			this.lblAyahPreview = new Alvobex.SLabel();
			this.btnSelectAyahColor = new Alvobex.SButton();
			this.btnSelectAyahFont = new Alvobex.SButton();
			this.grp3 = new Alvobex.SGroupBox();
			this.lblFootNotePreview = new Alvobex.SLabel();
			this.btnSelectFootNoteColor = new Alvobex.SButton();
			this.btnSelectFootNoteFont = new Alvobex.SButton();
			this.btnCancel = new Alvobex.SButton();
			this.btnOK = new Alvobex.SButton();
			this.grp4.SuspendLayout();
			this.grp1.SuspendLayout();
			this.grp2.SuspendLayout();
			this.grp3.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp4
			// 
			this.grp4.Controls.Add(this.lblTitlePreview);
			this.grp4.Controls.Add(this.btnSelectTitleColor);
			this.grp4.Controls.Add(this.btnSelectTitleFont);
			this.grp4.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.grp4.ForeColor = System.Drawing.Color.Black;
			this.grp4.Location = new System.Drawing.Point(8, 0);
			this.grp4.Name = "grp4";
			this.grp4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.grp4.Size = new System.Drawing.Size(869, 83);
			this.grp4.TabIndex = 6;
			this.grp4.TabStop = false;
			this.grp4.Text = "فونت عناوین";
			this.grp4.TextCode = 1350;
			// 
			// lblTitlePreview
			// 
			this.lblTitlePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTitlePreview.Font = new System.Drawing.Font("IRNazanin", 14F, System.Drawing.FontStyle.Bold);
			this.lblTitlePreview.ForeColor = System.Drawing.Color.Maroon;
			this.lblTitlePreview.Location = new System.Drawing.Point(338, 32);
			this.lblTitlePreview.Name = "lblTitlePreview";
			this.lblTitlePreview.Size = new System.Drawing.Size(430, 41);
			this.lblTitlePreview.TabIndex = 123;
			this.lblTitlePreview.Text = "تفسیر سوره مبارکه الرحمن";
			this.lblTitlePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitlePreview.TextCode = 1365;
			// 
			// btnSelectTitleColor
			// 
			this.btnSelectTitleColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectTitleColor.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectTitleColor.ForeColor = System.Drawing.Color.Black;
			this.btnSelectTitleColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectTitleColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectTitleColor.Location = new System.Drawing.Point(6, 40);
			this.btnSelectTitleColor.Name = "btnSelectTitleColor";
			this.btnSelectTitleColor.Size = new System.Drawing.Size(153, 34);
			this.btnSelectTitleColor.TabIndex = 121;
			this.btnSelectTitleColor.Tag = "Download";
			this.btnSelectTitleColor.Text = "انتخاب رنگ عناوین";
			this.btnSelectTitleColor.TextCode = 1352;
			this.btnSelectTitleColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectTitleColor.UseVisualStyleBackColor = true;
			this.btnSelectTitleColor.Click += new System.EventHandler(this.btnSelectTitleColor_Click);
			// 
			// btnSelectTitleFont
			// 
			this.btnSelectTitleFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectTitleFont.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectTitleFont.ForeColor = System.Drawing.Color.Black;
			this.btnSelectTitleFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectTitleFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectTitleFont.Location = new System.Drawing.Point(161, 40);
			this.btnSelectTitleFont.Name = "btnSelectTitleFont";
			this.btnSelectTitleFont.Size = new System.Drawing.Size(153, 34);
			this.btnSelectTitleFont.TabIndex = 120;
			this.btnSelectTitleFont.Tag = "Download";
			this.btnSelectTitleFont.Text = "انتخاب فونت عناوین";
			this.btnSelectTitleFont.TextCode = 1351;
			this.btnSelectTitleFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectTitleFont.UseVisualStyleBackColor = true;
			this.btnSelectTitleFont.Click += new System.EventHandler(this.btnSelectTitleFont_Click);
			// 
			// grp1
			// 
			this.grp1.Controls.Add(this.lblTextPreview);
			this.grp1.Controls.Add(this.btnSelectTextColor);
			this.grp1.Controls.Add(this.btnSelectTextFont);
			this.grp1.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.grp1.ForeColor = System.Drawing.Color.Black;
			this.grp1.Location = new System.Drawing.Point(8, 85);
			this.grp1.Name = "grp1";
			this.grp1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.grp1.Size = new System.Drawing.Size(869, 82);
			this.grp1.TabIndex = 3;
			this.grp1.TabStop = false;
			this.grp1.Text = "فونت متن";
			this.grp1.TextCode = 1353;
			// 
			// lblTextPreview
			// 
			this.lblTextPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTextPreview.Font = new System.Drawing.Font("IRNazanin", 14F);
			this.lblTextPreview.Location = new System.Drawing.Point(338, 32);
			this.lblTextPreview.Name = "lblTextPreview";
			this.lblTextPreview.Size = new System.Drawing.Size(430, 41);
			this.lblTextPreview.TabIndex = 122;
			this.lblTextPreview.Text = "پس کدامیک از نعمت های پروردگارتان را انکار میکنید";
			this.lblTextPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTextPreview.TextCode = 1366;
			// 
			// btnSelectTextColor
			// 
			this.btnSelectTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectTextColor.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectTextColor.ForeColor = System.Drawing.Color.Black;
			this.btnSelectTextColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectTextColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectTextColor.Location = new System.Drawing.Point(6, 39);
			this.btnSelectTextColor.Name = "btnSelectTextColor";
			this.btnSelectTextColor.Size = new System.Drawing.Size(153, 34);
			this.btnSelectTextColor.TabIndex = 121;
			this.btnSelectTextColor.Tag = "Download";
			this.btnSelectTextColor.Text = "انتخاب رنگ متن";
			this.btnSelectTextColor.TextCode = 1355;
			this.btnSelectTextColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectTextColor.UseVisualStyleBackColor = true;
			this.btnSelectTextColor.Click += new System.EventHandler(this.btnSelectTextColor_Click);
			// 
			// btnSelectTextFont
			// 
			this.btnSelectTextFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectTextFont.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectTextFont.ForeColor = System.Drawing.Color.Black;
			this.btnSelectTextFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectTextFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectTextFont.Location = new System.Drawing.Point(161, 39);
			this.btnSelectTextFont.Name = "btnSelectTextFont";
			this.btnSelectTextFont.Size = new System.Drawing.Size(153, 34);
			this.btnSelectTextFont.TabIndex = 120;
			this.btnSelectTextFont.Tag = "Download";
			this.btnSelectTextFont.Text = "انتخاب فونت متن";
			this.btnSelectTextFont.TextCode = 1354;
			this.btnSelectTextFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectTextFont.UseVisualStyleBackColor = true;
			this.btnSelectTextFont.Click += new System.EventHandler(this.btnSelectTextFont_Click);
			// 
			// grp2
			// 
			this.grp2.Controls.Add(this.lblAyahPreview);
			this.grp2.Controls.Add(this.btnSelectAyahColor);
			this.grp2.Controls.Add(this.btnSelectAyahFont);
			this.grp2.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.grp2.ForeColor = System.Drawing.Color.Black;
			this.grp2.Location = new System.Drawing.Point(8, 168);
			this.grp2.Name = "grp2";
			this.grp2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.grp2.Size = new System.Drawing.Size(869, 82);
			this.grp2.TabIndex = 4;
			this.grp2.TabStop = false;
			this.grp2.Text = "فونت آیات";
			this.grp2.TextCode = 1356;
			// 
			// lblAyahPreview
			// 
			this.lblAyahPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAyahPreview.Font = new System.Drawing.Font("KFGQPC Uthmanic Script HAFS", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.lblAyahPreview.ForeColor = System.Drawing.Color.Green;
			this.lblAyahPreview.Location = new System.Drawing.Point(338, 32);
			this.lblAyahPreview.Name = "lblAyahPreview";
			this.lblAyahPreview.Size = new System.Drawing.Size(430, 41);
			this.lblAyahPreview.TabIndex = 123;
			this.lblAyahPreview.Text = "فَبِأَيِّ ءَالَآءِ رَبِّكُمَا تُكَذِّبَانِ١٣";
			this.lblAyahPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAyahPreview.TextCode = 0;
			// 
			// btnSelectAyahColor
			// 
			this.btnSelectAyahColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectAyahColor.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectAyahColor.ForeColor = System.Drawing.Color.Black;
			this.btnSelectAyahColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectAyahColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectAyahColor.Location = new System.Drawing.Point(6, 39);
			this.btnSelectAyahColor.Name = "btnSelectAyahColor";
			this.btnSelectAyahColor.Size = new System.Drawing.Size(153, 34);
			this.btnSelectAyahColor.TabIndex = 121;
			this.btnSelectAyahColor.Tag = "Download";
			this.btnSelectAyahColor.Text = "انتخاب رنگ آیات";
			this.btnSelectAyahColor.TextCode = 1358;
			this.btnSelectAyahColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectAyahColor.UseVisualStyleBackColor = true;
			this.btnSelectAyahColor.Click += new System.EventHandler(this.btnSelectAyahColor_Click);
			// 
			// btnSelectAyahFont
			// 
			this.btnSelectAyahFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectAyahFont.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectAyahFont.ForeColor = System.Drawing.Color.Black;
			this.btnSelectAyahFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectAyahFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectAyahFont.Location = new System.Drawing.Point(161, 39);
			this.btnSelectAyahFont.Name = "btnSelectAyahFont";
			this.btnSelectAyahFont.Size = new System.Drawing.Size(153, 34);
			this.btnSelectAyahFont.TabIndex = 120;
			this.btnSelectAyahFont.Tag = "Download";
			this.btnSelectAyahFont.Text = "انتخاب فونت آیات";
			this.btnSelectAyahFont.TextCode = 1357;
			this.btnSelectAyahFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectAyahFont.UseVisualStyleBackColor = true;
			this.btnSelectAyahFont.Click += new System.EventHandler(this.btnSelectAyahFont_Click);
			// 
			// grp3
			// 
			this.grp3.Controls.Add(this.lblFootNotePreview);
			this.grp3.Controls.Add(this.btnSelectFootNoteColor);
			this.grp3.Controls.Add(this.btnSelectFootNoteFont);
			this.grp3.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.grp3.ForeColor = System.Drawing.Color.Black;
			this.grp3.Location = new System.Drawing.Point(8, 252);
			this.grp3.Name = "grp3";
			this.grp3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.grp3.Size = new System.Drawing.Size(869, 82);
			this.grp3.TabIndex = 5;
			this.grp3.TabStop = false;
			this.grp3.Text = "فونت پاورقی";
			this.grp3.TextCode = 1359;
			// 
			// lblFootNotePreview
			// 
			this.lblFootNotePreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFootNotePreview.Font = new System.Drawing.Font("IRNazanin", 14F);
			this.lblFootNotePreview.ForeColor = System.Drawing.Color.Blue;
			this.lblFootNotePreview.Location = new System.Drawing.Point(338, 32);
			this.lblFootNotePreview.Name = "lblFootNotePreview";
			this.lblFootNotePreview.Size = new System.Drawing.Size(430, 41);
			this.lblFootNotePreview.TabIndex = 123;
			this.lblFootNotePreview.Text = "1- مفسران مختلفی در طول تاریخ در مورد این آیه ...";
			this.lblFootNotePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFootNotePreview.TextCode = 1367;
			// 
			// btnSelectFootNoteColor
			// 
			this.btnSelectFootNoteColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectFootNoteColor.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectFootNoteColor.ForeColor = System.Drawing.Color.Black;
			this.btnSelectFootNoteColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectFootNoteColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectFootNoteColor.Location = new System.Drawing.Point(6, 39);
			this.btnSelectFootNoteColor.Name = "btnSelectFootNoteColor";
			this.btnSelectFootNoteColor.Size = new System.Drawing.Size(153, 34);
			this.btnSelectFootNoteColor.TabIndex = 121;
			this.btnSelectFootNoteColor.Tag = "Download";
			this.btnSelectFootNoteColor.Text = "انتخاب رنگ پاورقی";
			this.btnSelectFootNoteColor.TextCode = 1361;
			this.btnSelectFootNoteColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectFootNoteColor.UseVisualStyleBackColor = true;
			this.btnSelectFootNoteColor.Click += new System.EventHandler(this.btnSelectFootNoteColor_Click);
			// 
			// btnSelectFootNoteFont
			// 
			this.btnSelectFootNoteFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectFootNoteFont.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnSelectFootNoteFont.ForeColor = System.Drawing.Color.Black;
			this.btnSelectFootNoteFont.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelectFootNoteFont.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSelectFootNoteFont.Location = new System.Drawing.Point(161, 39);
			this.btnSelectFootNoteFont.Name = "btnSelectFootNoteFont";
			this.btnSelectFootNoteFont.Size = new System.Drawing.Size(153, 34);
			this.btnSelectFootNoteFont.TabIndex = 120;
			this.btnSelectFootNoteFont.Tag = "Download";
			this.btnSelectFootNoteFont.Text = "انتخاب فونت پاورقی";
			this.btnSelectFootNoteFont.TextCode = 1360;
			this.btnSelectFootNoteFont.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelectFootNoteFont.UseVisualStyleBackColor = true;
			this.btnSelectFootNoteFont.Click += new System.EventHandler(this.btnSelectFootnoteFont_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(598, 340);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnCancel.Size = new System.Drawing.Size(139, 39);
			this.btnCancel.TabIndex = 54;
			this.btnCancel.Tag = "Cancel";
			this.btnCancel.Text = "انصراف";
			this.btnCancel.TextCode = 1363;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("Nazli", 12.75F);
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOK.Location = new System.Drawing.Point(738, 340);
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnOK.Size = new System.Drawing.Size(139, 39);
			this.btnOK.TabIndex = 53;
			this.btnOK.Tag = "Cancel";
			this.btnOK.Text = "تایید";
			this.btnOK.TextCode = 1362;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FrmSelectFont
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(883, 384);
			this.Controls.Add(this.grp4);
			this.Controls.Add(this.grp1);
			this.Controls.Add(this.grp2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grp3);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSelectFont";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "انتخاب فونت";
			this.TextCode = 1364;
			this.Load += new System.EventHandler(this.FrmSelectFont_Load);
			this.grp4.ResumeLayout(false);
			this.grp1.ResumeLayout(false);
			this.grp2.ResumeLayout(false);
			this.grp3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Functions - FrmSelectFont Class
		
		private void btnSelectTextFont_Click(object sender, System.EventArgs e)
		{
			// The dialog is seeded from the stored font, not the preview, so reopening after an
			// unsaved pick starts from the saved family.
			string selectedFontName = ShowFontDialog(Registery.EditorTextFont);
			// An empty result means the dialog was cancelled or the font was rejected, so the
			// preview keeps its font. The size picked in the dialog is ignored in favor of 14.
			if(selectedFontName != "")
			{
				lblTextPreview.Font = new System.Drawing.Font(selectedFontName, 14F);
			}
		}

		private void btnSelectAyahFont_Click(object sender, System.EventArgs e)
		{
			string selectedFontName = ShowFontDialog(Registery.EditorAyahFont);
			if(selectedFontName != "")
			{
				// Uses 18 points, the same as Load, so the ayah preview keeps its size.
				lblAyahPreview.Font = new System.Drawing.Font(selectedFontName, 18F);
			}
		}

		private void btnSelectFootnoteFont_Click(object sender, System.EventArgs e)
		{
			string selectedFontName = ShowFontDialog(Registery.EditorFootNoteFont);
			if(selectedFontName != "")
			{
				lblFootNotePreview.Font = new System.Drawing.Font(selectedFontName, 14F);
			}
		}

		private void btnSelectTitleFont_Click(object sender, System.EventArgs e)
		{
			string selectedFontName = ShowFontDialog(Registery.EditorTitleFont);
			if (selectedFontName != "")
			{
				// Bold is reapplied to match how Load builds the title preview.
				lblTitlePreview.Font = new System.Drawing.Font(selectedFontName, 14F, System.Drawing.FontStyle.Bold);
			}
		}

		/// <summary>
		/// Returns the chosen family name, or an empty string when the user cancels or the font
		/// fails the style probe.
		/// </summary>
		private string ShowFontDialog(string alreadySelectedFont = "")
		{
			using (System.Windows.Forms.FontDialog fntDialog = new System.Windows.Forms.FontDialog())
			{
				// The 12-point size only seeds the dialog; callers use just the name.
				if(alreadySelectedFont != "")
					fntDialog.Font = new System.Drawing.Font(alreadySelectedFont, 12);
				if(fntDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					try
					{
						// Builds and disposes one font per style as a probe. In GDI+, the Font
						// constructor throws for a style the family lacks, so a family missing any
						// of these five styles reaches the catch.
						new System.Drawing.Font(fntDialog.Font.Name, fntDialog.Font.Size, System.Drawing.FontStyle.Bold).Dispose();
						new System.Drawing.Font(fntDialog.Font.Name, fntDialog.Font.Size, System.Drawing.FontStyle.Italic).Dispose();
						new System.Drawing.Font(fntDialog.Font.Name, fntDialog.Font.Size, System.Drawing.FontStyle.Regular).Dispose();
						new System.Drawing.Font(fntDialog.Font.Name, fntDialog.Font.Size, System.Drawing.FontStyle.Strikeout).Dispose();
						new System.Drawing.Font(fntDialog.Font.Name, fntDialog.Font.Size, System.Drawing.FontStyle.Underline).Dispose();

						return fntDialog.Font.Name;
					}
					catch
					{
						// Shows a warning built from text codes 54 and 55, then falls through to
						// return an empty string.
						FrmMessage f = new FrmMessage(Languages.GetTextByCode(54), false, 650, Languages.GetTextByCode(55), MessageIcon.Warning);
						f.ShowDialog();
					}

				}
				return "";
			}
		}
		
		/// <summary>
		/// Sizes and Bold here must match the font click handlers, or picking a font would resize
		/// the preview.
		/// </summary>
		private void FrmSelectFont_Load(object sender, System.EventArgs e)
		{
			lblTextPreview.Font = new System.Drawing.Font(Registery.EditorTextFont, 14F);
			lblAyahPreview.Font = new System.Drawing.Font(Registery.EditorAyahFont, 18F);
			lblFootNotePreview.Font = new System.Drawing.Font(Registery.EditorFootNoteFont, 14F);
			lblTitlePreview.Font = new Font(Registery.EditorTitleFont, 14F, FontStyle.Bold);

			lblTextPreview.ForeColor = Registery.EditorTextColor;
			lblAyahPreview.ForeColor = Registery.EditorAyahColor;
			lblFootNotePreview.ForeColor = Registery.EditorFootNoteColor;
			lblTitlePreview.ForeColor = Registery.EditorTitleColor;
		}

		private void btnSelectTextColor_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Color selectedColor = ShowColorDialog(Registery.EditorTextColor);
			// Transparent is the value ShowColorDialog returns on cancel, so the preview is left
			// unchanged.
			if(selectedColor != System.Drawing.Color.Transparent)
			{
				lblTextPreview.ForeColor = selectedColor;
			}
		}

		private void btnSelectAyahColor_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Color selectedColor = ShowColorDialog(Registery.EditorAyahColor);
			if(selectedColor != System.Drawing.Color.Transparent)
			{
				lblAyahPreview.ForeColor = selectedColor;
			}
		}

		private void btnSelectFootNoteColor_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Color selectedColor = ShowColorDialog(Registery.EditorFootNoteColor);
			if(selectedColor != System.Drawing.Color.Transparent)
			{
				lblFootNotePreview.ForeColor = selectedColor;
			}
		}

		private void btnSelectTitleColor_Click(object sender, EventArgs e)
		{
			Color selectedColor = ShowColorDialog(Registery.EditorTitleColor);
			if (selectedColor != Color.Transparent)
			{
				lblTitlePreview.ForeColor = selectedColor;
			}
		}

		/// <summary>
		/// Returns the picked color on OK, otherwise Color.Transparent, which every color handler
		/// treats as no choice.
		/// </summary>
		private Color ShowColorDialog(Color color)
		{
			using (ColorDialog cdlg = new ColorDialog())
			{
				cdlg.Color = color;
				if(cdlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					return cdlg.Color;
				}
				else
					return Color.Transparent;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Fonts are compared by name only, so size or style never count as a change. Color
			// equality in System.Drawing also compares named state, so Color.Red and an ARGB
			// 255,0,0 count as different.
			if(Registery.EditorTextFont != lblTextPreview.Font.Name || Registery.EditorAyahFont != lblAyahPreview.Font.Name || Registery.EditorFootNoteFont != lblFootNotePreview.Font.Name || Registery.EditorTitleFont != lblTitlePreview.Font.Name || Registery.EditorTextColor != lblTextPreview.ForeColor || Registery.EditorAyahColor != lblAyahPreview.ForeColor || Registery.EditorFootNoteColor != lblFootNotePreview.ForeColor || Registery.EditorTitleColor != lblTitlePreview.ForeColor)
			{
				this.SettingChanged = true;
			}
			// تنظیمات فونت و رنگ قلم
			Registery.EditorTextFont = lblTextPreview.Font.Name;
			// These writes happen even when nothing changed; SettingChanged alone tells the caller
			// whether anything did.
			Registery.EditorAyahFont = lblAyahPreview.Font.Name;
			Registery.EditorFootNoteFont = lblFootNotePreview.Font.Name;
			Registery.EditorTitleFont = lblTitlePreview.Font.Name;
			
			// تنظیمات رنگ قلم
			Registery.EditorTextColor = lblTextPreview.ForeColor;
			Registery.EditorAyahColor = lblAyahPreview.ForeColor ;
			Registery.EditorFootNoteColor = lblFootNotePreview.ForeColor;
			Registery.EditorTitleColor = lblTitlePreview.ForeColor;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Discards all preview changes; Registery and SettingChanged stay as they were.
			this.Close();
		}

		#endregion 
	}
}
