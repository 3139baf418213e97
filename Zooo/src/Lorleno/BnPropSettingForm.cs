using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// Asks for a property name and value; bIsOK tells whether OK closed it.
    /// </summary>
    public class BnPropSettingForm : Form
    {
        public TextBox textName = new TextBox();
        public TextBox textValue = new TextBox();
        public bool bIsOK = false;

        public BnPropSettingForm()
        {
            Label lbName = new Label();
            Label lbValue = new Label();
            Button btnOK = new Button();
            Button btnCancel = new Button();

            lbName.Text = "Name";
            lbName.SetBounds(12, 15, 60, 20);
            textName.SetBounds(75, 12, 300, 22);
            lbValue.Text = "Value";
            lbValue.SetBounds(12, 45, 60, 20);
            textValue.SetBounds(75, 42, 300, 22);
            btnOK.Text = "OK";
            btnOK.SetBounds(219, 75, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(300, 75, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lbName, textName, lbValue, textValue, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(390, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Property";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bIsOK = true;
            Close();
        }
    }
}
