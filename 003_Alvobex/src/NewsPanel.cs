/*
 * A clickable panel showing one news item: its title, its date on the Shamsi calendar, a short
 * body with tags removed and an optional image. The panel and all four of its child controls share
 * the same hover and click handlers. Hovering highlights the panel, and a click opens the full
 * item in FrmShowNews as an MDI child.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Alvobex
{
    public partial class NewsPanel : UserControl
    {
        #region Properties
        public News NewsInfo { get; set; }
        #endregion

        #region Constructors
        public NewsPanel()
        {
            InitializeComponent();
        }
        public NewsPanel(News newsInf)
        {
            this.InitializeComponent();

            this.NewsInfo = newsInf;
            this.NewsInfo.Title = Tools.EliminateHtmlEntities(newsInf.Title);
            this.NewsInfo.Body = Tools.EliminateHtmlEntities(newsInf.Body);
            this.NewsInfo.ShortBody = Tools.EliminateHtmlEntities(newsInf.ShortBody);
            this.lblNewsTitle.Text = newsInf.Title;
            this.lblNewsDate.Text = Tools.GetDate(DateShowMode.WhitCalendarName, newsInf.NewsDate, Calendars.Shamsi);
            // Removes everything from each '<' up to the next '>'; for example, "<b>Hi</b> there"
            // becomes "Hi there".
            this.lblNewsBody.Text = Regex.Replace(newsInf.ShortBody, "<[^>]*>", string.Empty);
            // When there is no image, the picture box keeps its image from the designer resources.
            if (newsInf.NewsImage != null)
                this.NewsPicBox.Image = newsInf.NewsImage;
        }
        #endregion

        private void News_MouseEnter(object sender, EventArgs e)
        {
            this.Parent.Focus();
            this.BackColor = Color.FromArgb(230, 230, 216);
        }

        private void News_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.WhiteSmoke;
        }
        private void btnNewsLink_Click(object sender, EventArgs e)
        {
            // Opens the item's page on the site, built from News_SiteID, using the system's
            // default handler for the address.
            System.Diagnostics.Process.Start("http://www.alvobex.example/view/news/" + this.NewsInfo.News_SiteID + "/");
        }

        private void btnNewsFull_Click(object sender, EventArgs e)
        {
            FrmShowNews frmNews = new FrmShowNews(NewsInfo);
            // Uses the parent form's MDI parent, whereas ctrl_Click always uses Program.MainForm.
            frmNews.MdiParent = this.ParentForm.MdiParent;
            frmNews.Show();
        }

        private void ctrl_Click(object sender, EventArgs e)
        {
            FrmShowNews frmNews = new FrmShowNews(NewsInfo);
            frmNews.MdiParent = Program.MainForm;
            frmNews.Show();
        }
    }
}
