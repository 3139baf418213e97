using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// The start page shown while no other window is open; its links open the tool windows.
    /// </summary>
    public class BnWelcomeForm : Form
    {
        MDIParent pMain;

        public BnWelcomeForm(MDIParent pForm)
        {
            pMain = pForm;
            Text = "Welcome";
            BackColor = Color.White;

            Label lbTitle = new Label();
            lbTitle.Text = "Zooo ADB Helper";
            lbTitle.Font = new Font(Font.FontFamily, 20, FontStyle.Bold);
            lbTitle.SetBounds(30, 30, 500, 40);

            Label lbVersion = new Label();
            lbVersion.Text = "v" + BuildInfo.getVersion();
            lbVersion.SetBounds(32, 72, 500, 20);
            Controls.Add(lbTitle);
            Controls.Add(lbVersion);

            AddLink("Log viewer  (Alt+1)", 110, pMain.tsbLogCatFilter_Click);
            AddLink("File explorer  (Alt+2)", 135, pMain.tsbFileManager_Click);
            AddLink("Property manager  (Alt+3)", 160, pMain.tsbPropertyManager_Click);
            AddLink("Command catcher  (Alt+4)", 185, pMain.tsbCmdCatcher_Click);
            AddLink("APK manager  (Alt+5)", 210, pMain.tsbApkMngr_Click);
            AddLink("Screen capture  (Alt+6)", 235, pMain.tsbCapture_Click);
        }

        private void AddLink(string text, int y, EventHandler open)
        {
            LinkLabel link = new LinkLabel();
            link.Text = text;
            link.SetBounds(32, y, 300, 20);
            link.LinkClicked += delegate { open(this, EventArgs.Empty); };
            Controls.Add(link);
        }
    }
}
