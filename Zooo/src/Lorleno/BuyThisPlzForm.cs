using System;
using System.Drawing;
using System.Windows.Forms;

using DreamyUtils;

namespace Lorleno
{
    /// <summary>
    /// Asks a shareware user to register: the order text and a link to the homepage.
    /// </summary>
    public class BuyThisPlzForm : Form
    {
        public BuyThisPlzForm()
        {
            TextBox tbOrder = new TextBox();
            Button btnBuy = new Button();
            Button btnClose = new Button();

            tbOrder.Multiline = true;
            tbOrder.ReadOnly = true;
            tbOrder.Text = Str.StripHTML(Properties.Resources.order_html_txt).Trim().Replace("\r\n", "\n").Replace("\n", "\r\n");
            tbOrder.SetBounds(12, 12, 400, 130);
            btnBuy.Text = "Buy now";
            btnBuy.SetBounds(256, 152, 75, 25);
            btnBuy.Click += delegate { AboutForm.visitHomepage(); Close(); };
            btnClose.Text = "Close";
            btnClose.SetBounds(337, 152, 75, 25);
            btnClose.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { tbOrder, btnBuy, btnClose });
            CancelButton = btnClose;
            ClientSize = new Size(424, 189);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Zooo ADB Helper (shareware)";
        }
    }
}
