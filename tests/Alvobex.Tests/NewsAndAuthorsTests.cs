/*
 * Drives the news screen, the authors screen and the book list's author window through their
 * private fields and handlers, which are reached by reflection. Each test gets a shown MDI parent
 * next to the base class's hidden main window, and the content server is made to run before the
 * parent is shown. Dispose closes the parent and lets the base class restore the database and the
 * language filter. It then empties the news, book and author image directories and reloads the
 * program data. Wait pumps the message loop for up to 20 seconds and then asserts its condition.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Alvobex.Tests
{
    /// <summary>
    /// Jobs 13 and 14: the news screen with the news of the content server, the authors screen and
    /// the author window of the book list, each starting from an empty library.
    /// </summary>
    public class NewsAndAuthorsTests : MainWindowTest
    {
        private readonly Form _parent = new Form { IsMdiContainer = true, Width = 1300, Height = 800 };

        public NewsAndAuthorsTests()
        {
            Servers.EnsureContentServer();
            _parent.Show();
        }

        public override void Dispose()
        {
            _parent.Dispose();
            base.Dispose();
            // Backslashes become forward slashes, as for the database path; every file in each of
            // the three directories is deleted, not only the files a test added.
            foreach (string dir in new[] { News.GetNewsImageDirectory(), Book.GetBookImageDirectory(), Author.GetAuthorImageDirectory() })
                foreach (string file in Directory.GetFiles(dir.Replace('\\', '/')))
                    File.Delete(file);
            // Runs after the base class has copied the database back, so the data loaded here
            // comes from the restored file.
            Program.LoadData();
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a field of any visibility by name and casts it; for a wrong name GetField
            // returns null, and GetValue then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name, EventArgs e = null)
        {
            // Invokes a private handler with a null sender; a null e becomes EventArgs.Empty,
            // while the key and mouse tests pass their own arguments.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, e ?? EventArgs.Empty });
        }

        private static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
            Assert.True(done());
        }

        [Fact]
        public void TheNewsScreenGetsTheServersNewsPagesThroughThemAndOpensOne()
        {
            // As at the first start: nothing is stored, so every news item of the server is new.
            Data.LoadNews();
            // Zero as the highest stored site ID puts the screen in its first-start state.
            Data.MaxNewsSiteID = 0;
            FrmNews frm = new FrmNews { MdiParent = _parent };
            frm.Show();
            // The fetch is done once btnShowNewNews is visible; the server's items 5, 3 and 1 are
            // then stored, newest first.
            Wait(() => Field<SButton>(frm, "btnShowNewNews").Visible);
            Assert.Equal(new[] { "5", "3", "1" }, Data.NewsDataTable.Rows.Cast<System.Data.DataRow>().Select(r => r["News_SiteID"].ToString()));

            // Fifteen later items make a second page, which then holds the server's three.
            for (int i = 101; i <= 115; i++)
                new News { News_SiteID = i.ToString(), Language = "fa", Title = "خبر " + i, ShortBody = "", Body = "", NewsDate = DateTime.Today }.Save();
            // Reloads the table, so the screen sees the 15 items saved here plus the server's 3.
            Data.LoadNews();
            Call(frm, "btnShowNewNews_Click");
            Panel news = Field<Panel>(frm, "pnlNews");
            // 18 items at 15 per page: page 1 holds 15, page 2 the other 3, and the page box reads
            // "1", text 433, "2".
            Wait(() => news.Controls.Count == 15);
            Assert.Equal("1 " + Languages.GetTextByCode(433) + " 2", Field<TextBox>(frm, "txtPage").Text);
            Call(frm, "btnForward_Click");
            // The page buttons wait for the page.
            Assert.False(Field<SButton>(frm, "btnBack").Enabled);
            Wait(() => news.Controls.Count == 3);

            // The page typed again: a second Return while the page loads starts no second load.
            Field<TextBox>(frm, "txtPage").Text = "2";
            // The first Return starts the load and disables the page buttons; the second Return,
            // made while that load runs, must not start another one.
            Call(frm, "txtPage_KeyDown", new KeyEventArgs(Keys.Return));
            Assert.False(Field<SButton>(frm, "btnBack").Enabled);
            Call(frm, "txtPage_KeyDown", new KeyEventArgs(Keys.Return));
            // The test waits for the private showNewsThread to end instead of for a count, because
            // the panel already holds 3 items from the page shown before.
            Wait(() => !Field<System.Threading.Thread>(frm, "showNewsThread").IsAlive);
            Assert.Equal(3, news.Controls.Count);
            // Page 2 starts with the newest of the server's items, site ID 5.
            NewsPanel item = (NewsPanel)news.Controls[0];
            Assert.Equal("نسخه‌ی تازه‌ی برنامه", item.NewsInfo.Title);
            Assert.NotNull(item.NewsInfo.NewsImage);

            // The item opens in the main window.
            Call(item, "ctrl_Click");
            FrmShowNews shown = _main.MdiChildren.OfType<FrmShowNews>().Single();
            Assert.Equal("نسخه‌ی تازه‌ی برنامه", shown.Text);
            Assert.Contains("بهبود جستجو", Field<RichTextBox>(shown, "rtbBody").Text);
            // Same instance: the shown window uses the panel's image object instead of loading it
            // again.
            Assert.Same(item.NewsInfo.NewsImage, Field<PictureBox>(shown, "picNews").Image);
            frm.Close();
        }

        [Fact]
        public void TheAuthorsScreenShowsAnAuthorsBiographyPictureAndBooksAndTheBookListOpensTheAuthor()
        {
            // The lists were first used on the empty library, as when the authors screen is opened
            // before the first update.
            DataList.Authors_Checked = new bool[0];
            // The four list updates run before Program.LoadData, in the order that the comment
            // above describes.
            UpdateData.UpdateBookList(null, null, null, null, null);
            UpdateData.UpdateAuthorList(null, null, null, null);
            UpdateData.UpdateTranslatorList();
            UpdateData.UpdateCategorieList();
            Program.LoadData();

            FrmAuthorsAndTranslators frm = new FrmAuthorsAndTranslators { MdiParent = _parent };
            frm.Show();
            TreeView tree = Field<TreeView>(frm, "tpAuthors_tvAuthorsLists");
            // Selecting the node fills the biography, the picture and the book list for that
            // author.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "علی رحیمی");
            Assert.StartsWith("علی رحیمی شاعر", Field<TextBox>(frm, "tpAuthors_txtAboutAuthor").Text);
            Image picture = Field<PictureBox>(frm, "tpAuthors_picBoxAuthor").Image;
            // The picture must differ from the default image and must match the size of author 1's
            // stored image.
            Assert.NotSame(Field<Image>(frm, "_defaultImage"), picture);
            Assert.Equal(Author.GetAuthorImage("1").Size, picture.Size);
            ListViewItem book = Field<ListView>(frm, "tpAuthors_lvUpdateBooks").Items.Cast<ListViewItem>().Single();
            // The author's single book row has its title and its category path as subitems.
            Assert.Equal(new[] { "گل‌های باغ", "ادبیات / شعر" }, book.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            Field<ComboBox>(frm, "tpAllBook_cmbSearchKey").Text = "کریمی";
            // Calls the search timer's tick directly, so the filter applies without waiting for
            // the timer.
            Call(frm, "SearchTimer_Tick");
            Assert.Equal(new[] { "مریم کریمی" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            frm.Close();

            FrmBookList list = new FrmBookList();
            list.Show();
            TreeView books = Field<TreeView>(list, "tpAllBook_tvLists");
            // The book list fills its tree while the message loop runs; four books are expected.
            Wait(() => books.Nodes.Count == 4);
            books.SelectedNode = books.Nodes.Cast<TreeNode>().Single(n => n.Text == "تاریخ شهرهای کهن");
            string opened = null;
            // The author window is read from the timer, which fires while the mouse-down handler
            // waits on that window; without that wait, the timer would be disposed before any
            // tick.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    FrmShowAuthor dialog = Application.OpenForms.OfType<FrmShowAuthor>().FirstOrDefault();
                    if (dialog == null) return;
                    opened = dialog.Text + "|" + Field<RichTextBox>(dialog, "rtbBody").Text;
                    dialog.Close();
                };
                timer.Start();
                Call(list, "tpAllBook_lblAuthorName_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
            // Both the window title and the start of the body are the author's name.
            Assert.StartsWith("جان کارتر|جان کارتر", opened);
            list.Close();
        }
    }
}
