/*
 * Confirmation dialog for stopping the update: Yes raises the running download's cancel flag,
 * which FrmUpdateFirst checks once GetFile returns, and then closes; No only closes.
 */
using System;
using System.Windows.Forms;

namespace Update
{
    public partial class FrmCancel : Form
    {
        public FrmCancel()
        {
            InitializeComponent();

            this.Text = Program.GetTextByCode(1407);
            lblQuestion.Text = Program.GetTextByCode(1408);
            btnYes.Text = Program.GetTextByCode(1409);
            btnNo.Text = Program.GetTextByCode(1410);
            // Farsi mirrors the dialog to right to left; any other language keeps the default
            // layout.
            if (Registery.ProgramLanguage == "farsi") this.RightToLeft = RightToLeft.Yes;
            Tools.SetFont(this);
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            //دانلود متوقف می شود و فرم به روز رسانی بدون تغییر پوشه بسته می شود
            if (FrmUpdateFirst.CurrentFTP != null) FrmUpdateFirst.CurrentFTP.CancelFlag = true;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
