using System;
using System.Drawing;
using System.Windows.Forms;

using DreamyUtils;

namespace Lorleno
{
    /// <summary>
    /// Shows the licence agreement and registers either the shareware or an e-mail and serial
    /// through CheckLicense. bAuthenticated tells whether a registration succeeded.
    /// </summary>
    public class CheckLicenseForm : Form
    {
        public RadioButton radioUseShareware = new RadioButton();
        public RadioButton radioRegister = new RadioButton();
        public CheckBox checkAgree = new CheckBox();
        public TextBox tbEmail = new TextBox();
        public TextBox tbSerial = new TextBox();
        public bool bAuthenticated = false;

        public CheckLicenseForm()
        {
            TextBox tbEula = new TextBox();
            Label lbEmail = new Label();
            Label lbSerial = new Label();
            Button btnOK = new Button();
            Button btnCancel = new Button();

            tbEula.Multiline = true;
            tbEula.ReadOnly = true;
            tbEula.TabStop = false;
            tbEula.ScrollBars = ScrollBars.Vertical;
            tbEula.Text = (Str.IsKoreanSystem() ? Properties.Resources.EULA_KR : Properties.Resources.EULA_EN).Replace("\r\n", "\n").Replace("\n", "\r\n");
            tbEula.SetBounds(12, 12, 460, 180);
            checkAgree.Text = Str.IsKoreanSystem() ? "동의합니다" : "I agree";
            checkAgree.SetBounds(12, 198, 460, 22);
            radioUseShareware.Text = "Shareware (2 hours a session)";
            radioUseShareware.SetBounds(12, 226, 460, 22);
            radioRegister.Text = "Registered version";
            radioRegister.SetBounds(12, 250, 460, 22);
            radioRegister.Checked = true;
            radioRegister.CheckedChanged += delegate { tbEmail.Enabled = tbSerial.Enabled = radioRegister.Checked; };
            lbEmail.Text = "E-mail";
            lbEmail.SetBounds(30, 279, 60, 20);
            tbEmail.SetBounds(95, 276, 377, 22);
            lbSerial.Text = "Serial";
            lbSerial.SetBounds(30, 307, 60, 20);
            tbSerial.SetBounds(95, 304, 377, 22);
            btnOK.Text = "OK";
            btnOK.SetBounds(316, 340, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(397, 340, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { tbEula, checkAgree, radioUseShareware, radioRegister,
                lbEmail, tbEmail, lbSerial, tbSerial, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(484, 377);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Zooo ADB Helper - License";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!checkAgree.Checked)
            {
                Utils.ShowMessageBoxSimple("License", "사용권 계약에 동의해 주세요.", "Please agree to the license agreement.");
                return;
            }

            CheckLicense license = new CheckLicense();
            uint res;
            string msg = "";
            if (radioUseShareware.Checked)
            {
                res = license.RegisterShareware();
            }
            else
            {
                res = license.RegisterSoftware(tbEmail.Text.Trim(), tbSerial.Text.Trim(), out msg);
            }

            if (res != CheckLicense.REGISTER_NO_ERROR)
            {
                if (msg.Length == 0)
                    msg = "License Error: " + res;
                MessageBox.Show(msg, "License", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bAuthenticated = true;
            Close();
        }
    }
}
