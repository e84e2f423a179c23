using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows one news item in full (an MDI child).
    /// </summary>
    public class FrmShowNews : BaseForm
    {
        private News _news;

        public FrmShowNews(News news)
        {
            InitializeComponent();
            _news = news;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowNews
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmShowNews";
            this.ResumeLayout(false);
        }
    }
}
