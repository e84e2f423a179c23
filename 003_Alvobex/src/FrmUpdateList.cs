/*
 * Runs the data update on a background thread and shows its progress on this window. UpdateAllData
 * goes through four stages in a fixed order: books, authors, translators, then categories. Each
 * stage is bracketed by PreStartUpdate and OnSuccessUpdateBookList, called with the same key
 * string. Both methods move their work onto the UI thread with a synchronous Invoke, so the worker
 * waits for each screen update and data reload to finish. The Cancel button's Tag switches from
 * "Cancel" to "Close" once all stages are done, and this decides whether pressing it asks for
 * confirmation.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Alvobex
{
    public partial class FrmUpdateList : BaseForm
    {
        #region Variables
        private Thread newBookDownloadThread;
        /// <summary>
        /// A leading space followed by the localized text for code 295.
        /// </summary>
        private string STR_NEW = string.Concat(" ", Languages.GetTextByCode(295));
        #endregion

        #region Constructor
        public FrmUpdateList()
        {
            this.InitializeComponent();
            this.SetControlsTextAndFont(this);
        }
        #endregion

        #region Events
        private void FrmUpdateList_Load(object sender, EventArgs e)
        {
            // Marked as a background thread so that a running update does not keep the process
            // alive after the windows close.
            this.newBookDownloadThread = new Thread(UpdateAllData);
            this.newBookDownloadThread.IsBackground = true;
            this.newBookDownloadThread.Start();
        }
        /// <summary>
        /// If any stage throws, the remaining stages are skipped, and a warning is shown before the
        /// form closes. A ThreadAbortException from Cancel or from closing the form is swallowed
        /// silently.
        /// </summary>
        private void UpdateAllData()
        {
            try
            {
                this.PreStartUpdate("Books");
                // Only the books and authors stages receive the progress bar, the
                // ShowNumberOfItems callback and the display controls; the translators and
                // categories stages are passed just null.
                UpdateData.UpdateBookList(null, prgs1, new ThreadStart(this.ShowNumberOfItems), picBoxUpdatedEntity, lblUpdatedBookName);
                this.OnSuccessUpdateBookList("Books");
                this.PreStartUpdate("Authors");
                UpdateData.UpdateAuthorList(prgs1, new ThreadStart(this.ShowNumberOfItems), picBoxUpdatedEntity, lblUpdatedAuthorName);
                this.OnSuccessUpdateBookList("Authors");
                this.PreStartUpdate("Translators");
                UpdateData.UpdateTranslatorList(null);
                this.OnSuccessUpdateBookList("Translators");
                this.PreStartUpdate("Categories");
                UpdateData.UpdateCategorieList(null);
                this.OnSuccessUpdateBookList("Categories");
                // Runs only after all four stages succeed, and turns the Cancel button into a
                // Close button.
                this.OnSuccessUpdateBookList("Finish");
                // The message is shown by the UI thread, which owns the windows; the worker waits for it.
                // A modal window is not disposed by closing it, so each message is disposed after it.
                this.Invoke(new Func<DialogResult>(() => { using (FrmMessage frm = new FrmMessage(Languages.GetTextByCode(288), false, 500, Languages.GetTextByCode(289), MessageIcon.Success)) return frm.ShowDialog(); }));
            }
            catch (ThreadAbortException)//pressed cancel button
            { }
            catch (Exception ex)
            {
                this.Invoke(new Func<DialogResult>(() => { using (FrmMessage frm = new FrmMessage(Languages.GetTextByCode(290), false, 500, Languages.GetTextByCode(291), MessageIcon.Warning)) return frm.ShowDialog(); }));
                // Closing raises FrmUpdateList_FormClosing, which calls Abort on this worker
                // thread.
                this.CloseForm();
            }
        }
        private void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(CloseForm));
            }
            else
                this.Close();
        }
        /// <summary>
        /// The key must match one of the case strings exactly; any other value changes nothing.
        /// Only "Books" makes the progress bar visible, and the later stages just reset its value
        /// to 0.
        /// </summary>
        private void PreStartUpdate(string funcName)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the worker does not start the download until these
                // controls have been updated.
                this.Invoke(new VoidFunction(this.PreStartUpdate), funcName);
            }
            else
                switch (funcName)
                {
                    case "Books":
                        this.prgs1.Visible = true;
                        this.prgs1.Value = 0;
                        this.picBoxBookList.Visible = true;
                        this.lblBookDownloading.Visible = true;
                        this.lblUpdatedBookName.Visible = true;
                        break;
                    case "Authors":
                        this.prgs1.Value = 0;
                        this.picBoxAuthors.Visible = true;
                        this.lblAuthorDownloading.Visible = true;
                        this.lblUpdatedAuthorName.Visible = true;
                        break;
                    case "Translators":
                        this.prgs1.Value = 0;
                        this.picBoxTranslators.Visible = true;
                        break;
                    case "Categories":
                        this.prgs1.Value = 0;
                        this.picBoxCategories.Visible = true;
                        break;
                }
        }
        /// <summary>
        /// Marks a finished stage by copying picBoxSuccess's image into that stage's icon. It then
        /// reloads that kind of data through Data on the UI thread, and the worker waits for this
        /// before moving on.
        /// </summary>
        private void OnSuccessUpdateBookList(string funcName)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new VoidFunction(this.OnSuccessUpdateBookList), funcName);
            }
            else
                switch (funcName)
                {
                    case "Books":
                        this.picBoxBookList.Image = this.picBoxSuccess.Image;
                        this.lblBookDownloading.Visible = false;
                        this.lblUpdatedBookName.Visible = false;
                        this.HideProgressLables();
                        this.picBoxUpdatedEntity.Image = null;
                        Data.LoadBooks();
                        break;
                    case "Authors":
                        this.picBoxAuthors.Image = this.picBoxSuccess.Image;
                        this.lblAuthorDownloading.Visible = false;
                        this.lblUpdatedAuthorName.Visible = false;
                        this.HideProgressLables();
                        this.picBoxUpdatedEntity.Image = null;
                        Data.LoadAuthors();
                        break;
                    case "Translators":
                        this.picBoxTranslators.Image = this.picBoxSuccess.Image;
                        this.HideProgressLables();
                        this.picBoxUpdatedEntity.Image = null;
                        Data.LoadTranslators();
                        break;
                    case "Categories":
                        this.picBoxCategories.Image = this.picBoxSuccess.Image;
                        this.HideProgressLables();
                        this.picBoxUpdatedEntity.Image = null;
                        Data.LoadCategories();
                        break;
                    case "Finish":
                        HideProgressLables();
                        this.picBoxUpdatedEntity.Image = null;
                        btnCancel.Text = Languages.GetTextByCode(294);
                        // btnCancel_Click checks this Tag, so from now on the button closes the
                        // form without asking.
                        btnCancel.Tag = "Close";
                        FrmMessage frm = new FrmMessage(Languages.GetTextByCode(292), false, 600, Languages.GetTextByCode(293), MessageIcon.Success);
                        break;
                }
        }
        private void HideProgressLables()
        {
            this.lblFrom.Visible = this.lblOf.Visible = this.LblAll.Visible = false;
        }
        /// <summary>
        /// ProgressBar throws if Value would go past Maximum, so this increment relies on Maximum
        /// being set to the item count first.
        /// </summary>
        private void OnChangeProgress()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(OnChangeProgress));
            }
            else
                this.prgs1.Value += 1;
        }
        /// <summary>
        /// While the Tag is "Cancel", the user must confirm before the worker is aborted and the
        /// form closes. The dialog is disposed whatever the answer, because a modal form is not
        /// disposed by closing it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (btnCancel.Tag.ToString() == "Cancel")
            {
                FrmMessage frmMsg = new FrmMessage(Languages.GetTextByCode(296), true, 600, Languages.GetTextByCode(297), MessageIcon.Question);
                if (frmMsg.ShowDialog() == DialogResult.OK)
                {
                    newBookDownloadThread.Abort();
                    this.Close();
                } 
                frmMsg.Dispose();
            }
            else
                this.Close();
        }
        private void FrmUpdateList_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when a child
            // control has focus; the click handler ignores its arguments, so null is passed for
            // both.
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
            }
        }
        private void FrmUpdateList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any exception from Abort is ignored so that closing always goes ahead.
                newBookDownloadThread.Abort();
            }
            catch { }
        }
        
        private void prgs1_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Shows a "current of total" counter once progress has started. For example, Value 3 and
        /// Maximum 10 set lblFrom to "3" and LblAll to "10". The texts are refreshed in both
        /// branches, so no old numbers remain while the counter is hidden.
        /// </summary>
        private void ShowNumberOfItems()
        {
            if (this.prgs1.Value > 0)
            {
                this.lblOf.Visible = this.LblAll.Visible = this.lblFrom.Visible = true;
                this.LblAll.Text = this.prgs1.Maximum.ToString();
                this.lblFrom.Text = this.prgs1.Value.ToString();
            }
            else
            {
                this.lblOf.Visible = this.LblAll.Visible = this.lblFrom.Visible = false;
                this.LblAll.Text = this.prgs1.Maximum.ToString();
                this.lblFrom.Text = this.prgs1.Value.ToString();
            }
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion
    }

}
