/*
 * Fills the form from a News item: its title becomes the window title and the heading, and its
 * date is shown in the Shamsi calendar with the calendar's name. The picture is set only when the
 * item has an image. The body is converted to RTF without removing entities, and a closing brace
 * ends the RTF text after the header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows one news item in full (an MDI child).
    /// </summary>
    public class FrmShowNews : BaseForm
    {
        private News _news;
        private SLabel lblTitle;
        private SLabel lblDate;
        private PictureBox picNews;
        private RichTextBox rtbBody;

        /// <summary>
        /// The item comes from a NewsPanel, which has already turned its HTML entities into text.
        /// </summary>
        public FrmShowNews(News news)
        {
            InitializeComponent();
            _news = news;
            // The font is set before the text: Mono's RichTextBox throws when the font of Persian
            // text it already holds is changed.
            SetControlsTextAndFont(this);
            Text = lblTitle.Text = news.Title;
            lblDate.Text = Tools.GetDate(DateShowMode.WhitCalendarName, news.NewsDate, Calendars.Shamsi);
            if (news.NewsImage != null)
                picNews.Image = news.NewsImage;
            rtbBody.Rtf = HtmlToRTF.GetRtfHeader(new HtmlToRTF.RtfHeaderOption()) + new HtmlToRTF().GetRtfAndText(news.Body).RTF + "}";
        }

        private void InitializeComponent()
        {
            this.lblTitle = new SLabel();
            this.lblDate = new SLabel();
            this.picNews = new PictureBox();
            this.rtbBody = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNews)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.Font = new Font("Nazli", 14.25F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.Navy;
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = RightToLeft.Yes;
            this.lblTitle.Size = new Size(606, 70);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDate.ForeColor = Color.Maroon;
            this.lblDate.Location = new Point(12, 88);
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = RightToLeft.Yes;
            this.lblDate.Size = new Size(606, 30);
            this.lblDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picNews
            // 
            this.picNews.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picNews.Location = new Point(628, 12);
            this.picNews.Name = "picNews";
            this.picNews.Size = new Size(160, 120);
            this.picNews.SizeMode = PictureBoxSizeMode.Zoom;
            this.picNews.TabStop = false;
            // 
            // rtbBody
            // 
            this.rtbBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rtbBody.BackColor = Color.White;
            this.rtbBody.Location = new Point(12, 142);
            this.rtbBody.Name = "rtbBody";
            this.rtbBody.ReadOnly = true;
            this.rtbBody.RightToLeft = RightToLeft.Yes;
            this.rtbBody.Size = new Size(776, 346);
            this.rtbBody.TabIndex = 0;
            // 
            // FrmShowNews
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.rtbBody);
            this.Controls.Add(this.picNews);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTitle);
            this.MinimizeBox = false;
            this.Name = "FrmShowNews";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.picNews)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
