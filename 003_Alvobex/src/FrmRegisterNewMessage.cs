using System;
using System.Windows.Forms;

namespace Alvobex
{
    /// <summary>
    /// Shows a received message, or composes a new one when the message is null (an MDI child).
    /// </summary>
    public class FrmRegisterNewMessage : BaseForm
    {
        private MisatixMessage _message;

        public FrmRegisterNewMessage(MisatixMessage message)
        {
            InitializeComponent();
            _message = message;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmRegisterNewMessage
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "FrmRegisterNewMessage";
            this.ResumeLayout(false);
        }
    }
}
