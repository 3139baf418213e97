using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// Asks for one text; btnBrowse fills it with a PC folder. bIsOK tells whether OK closed it.
    /// </summary>
    public class SimpleInputForm : Form
    {
        public Label label1 = new Label();
        public TextBox tbName = new TextBox();
        public Button btnBrowse = new Button();
        public bool bIsOK = false;

        public bool SingleLineMode
        {
            get { return !tbName.Multiline; }
            set { tbName.Multiline = !value; }
        }

        public SimpleInputForm()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();

            label1.Text = "Name:";
            label1.SetBounds(12, 12, 360, 20);
            tbName.Multiline = true;
            tbName.SetBounds(12, 35, 300, 40);
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(318, 35, 54, 23);
            btnBrowse.Visible = false;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnOK.Text = "OK";
            btnOK.SetBounds(216, 85, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(297, 85, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { label1, tbName, btnBrowse, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 122);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Input";
        }

        protected virtual void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = tbName.Text;
            if (fbd.ShowDialog(this) == DialogResult.OK)
                tbName.Text = fbd.SelectedPath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bIsOK = true;
            Close();
        }
    }
}
