using System;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// SimpleInputForm on one line, whose btnBrowse (shown) fills it with a PC file; TextMsg holds
    /// the text.
    /// </summary>
    public class SimpleInputForm2 : SimpleInputForm
    {
        public string TextMsg
        {
            get { return tbName.Text; }
        }

        public SimpleInputForm2()
        {
            SingleLineMode = true;
            btnBrowse.Visible = true;
        }

        protected override void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = tbName.Text;
            if (ofd.ShowDialog(this) == DialogResult.OK)
                tbName.Text = ofd.FileName;
        }
    }
}
