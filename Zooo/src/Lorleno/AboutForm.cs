using System;
using System.Drawing;
using System.Windows.Forms;

using DreamyUtils;

namespace Lorleno
{
    /// <summary>
    /// Version, homepage and what's new.
    /// </summary>
    public class AboutForm : Form
    {
        public static void visitHomepage()
        {
            INet.visitHomepage("https://project.example/Zooo");
        }

        public AboutForm()
        {
            Label lbName = new Label();
            Label lbVersion = new Label();
            LinkLabel linkHome = new LinkLabel();
            TextBox tbNews = new TextBox();
            Button btnOK = new Button();

            lbName.Text = "Zooo ADB Helper";
            lbName.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
            lbName.SetBounds(12, 12, 400, 28);
            lbVersion.Text = "v" + BuildInfo.getVersion() + "   (c) Lorleno";
            lbVersion.SetBounds(12, 44, 400, 20);
            linkHome.Text = "https://project.example/Zooo";
            linkHome.SetBounds(12, 66, 400, 20);
            linkHome.LinkClicked += delegate { visitHomepage(); };
            tbNews.Multiline = true;
            tbNews.ReadOnly = true;
            tbNews.ScrollBars = ScrollBars.Vertical;
            tbNews.Text = (Str.IsKoreanSystem() ? Properties.Resources.help_whats_new : Properties.Resources.help_what_s_new_en).Replace("\r\n", "\n").Replace("\n", "\r\n");
            tbNews.SetBounds(12, 92, 400, 120);
            btnOK.Text = "OK";
            btnOK.SetBounds(337, 222, 75, 25);
            btnOK.DialogResult = DialogResult.OK;

            Controls.AddRange(new Control[] { lbName, lbVersion, linkHome, tbNews, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(424, 259);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About Zooo";
        }
    }
}
