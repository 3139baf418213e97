using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// Mails the user's feedback with the general report information.
    /// </summary>
    public class SendFeedbackForm : Form
    {
        TextBox tbFeedback = new TextBox();

        public SendFeedbackForm()
        {
            Label label1 = new Label();
            Button btnSend = new Button();
            Button btnCancel = new Button();

            label1.Text = "Your opinion, idea or problem:";
            label1.SetBounds(12, 12, 400, 20);
            tbFeedback.Multiline = true;
            tbFeedback.ScrollBars = ScrollBars.Vertical;
            tbFeedback.SetBounds(12, 35, 400, 150);
            btnSend.Text = "Send";
            btnSend.SetBounds(256, 195, 75, 25);
            btnSend.Click += new EventHandler(btnSend_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(337, 195, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { label1, tbFeedback, btnSend, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(424, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Feedback";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (tbFeedback.Text.Trim().Length == 0)
                return;

            string title = "[FEEDBACK] " + Application.ProductName + " version " + BuildInfo.getVersion();
            Program.SendMail("bugreport@reports.example", title, Program.GetGeneralInfo() + "\n\n\n" + tbFeedback.Text);
            Close();
        }
    }
}
