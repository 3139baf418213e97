using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// Asks for one line of text; btnBrowse fills it with a PC file. bIsOK tells whether OK closed
    /// it, TextMsg holds the text.
    /// </summary>
    public class SimpleInputForm2 : Form
    {
        public Label label1 = new Label();
        public TextBox tbName = new TextBox();
        public Button btnBrowse = new Button();
        public bool bIsOK = false;

        public string TextMsg
        {
            get { return tbName.Text; }
        }

        public SimpleInputForm2()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();

            label1.Text = "Name:";
            label1.SetBounds(12, 12, 360, 20);
            tbName.SetBounds(12, 35, 300, 22);
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(318, 34, 54, 23);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnOK.Text = "OK";
            btnOK.SetBounds(216, 70, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(297, 70, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { label1, tbName, btnBrowse, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Input";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = tbName.Text;
            if (ofd.ShowDialog(this) == DialogResult.OK)
                tbName.Text = ofd.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bIsOK = true;
            Close();
        }
    }
}
