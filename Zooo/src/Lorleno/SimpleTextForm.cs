using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// Shows a text; with a ReloadHandler set, Reload replaces the text with what it returns.
    /// </summary>
    public class SimpleTextForm : Form
    {
        public Func<string> ReloadHandler = null;
        private TextBox tbText = new TextBox();
        private Button btnReload = new Button();

        public SimpleTextForm(string text)
        {
            tbText.Multiline = true;
            tbText.ReadOnly = true;
            tbText.ScrollBars = ScrollBars.Both;
            tbText.WordWrap = false;
            tbText.Font = new Font(FontFamily.GenericMonospace, 9F);
            tbText.Dock = DockStyle.Fill;
            tbText.Text = text;
            btnReload.Text = "Reload";
            btnReload.Dock = DockStyle.Bottom;
            btnReload.Click += new EventHandler(btnReload_Click);

            Controls.Add(tbText);
            Controls.Add(btnReload);
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(SimpleTextForm_Load);
        }

        private void SimpleTextForm_Load(object sender, EventArgs e)
        {
            btnReload.Visible = (ReloadHandler != null);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            if (ReloadHandler != null)
                tbText.Text = ReloadHandler();
        }
    }
}
