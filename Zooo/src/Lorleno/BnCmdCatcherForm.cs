using System;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// Runs an adb command on the selected device, shows what it printed and keeps the commands
    /// run so that a double-click runs one again.
    /// </summary>
    public partial class BnCmdCatcherForm : Form, ILorlenoChild
    {
        MDIParent pMain = null;
        String curDevice = "";
        String FORM_NAME = "";

        public BnCmdCatcherForm(Form pForm)
        {
            pMain = (MDIParent)pForm;
            InitializeComponent();
        }

        private void BnCmdCatcherForm_Load(object sender, EventArgs e)
        {
            FORM_NAME = this.Text;

            if (pMain.deviceName.Length > 0)
            {
                setCurrentDevice(pMain.deviceName);
            }

            loadHelpText();
        }

        public void loadHelpText()
        {
            if (DreamyUtils.Str.IsKoreanSystem())
                tbOutput.Text = Lorleno.Properties.Resources.help_cmdcatcher;
            else
                tbOutput.Text = Lorleno.Properties.Resources.help_cmdcatcher_en;
        }

        public void setCurrentDevice(String devName)
        {
            String strConCat = "";
            if (devName.Length > 0)
            {
                strConCat = String.Format(" [{0}]", devName);
            }

            setTitle(FORM_NAME + strConCat);
            curDevice = devName;
        }

        public void setTitle(String txt)
        {
            this.Text = txt;

            if (this.Tag != null)
            {
                TabPage tab = (TabPage)this.Tag;
                tab.Text = txt + "  ×";
            }
        }

        public int getImageIndex()
        {
            return 1;
        }

        private void tsbRun_Click(object sender, EventArgs e)
        {
            String cmd = tstCommand.Text.Trim();
            if (cmd.Length == 0) { return; }

            if (!lbCmdList.Items.Contains(cmd)) { lbCmdList.Items.Add(cmd); }

            String sArg = cmd;
            if (curDevice != "") { sArg = "-s " + curDevice + " " + sArg; }

            printText("adb " + sArg);
            tbOutput.Text = "adb " + sArg + "\r\n";
            pMain.startAdbWorker(sArg, OnRun_Complete, 0);
        }

        private void OnRun_Complete(String sArg, String sResult, String sError)
        {
            if (this.IsDisposed) { return; }

            tbOutput.Text = "adb " + sArg + "\r\n" + sResult + sError;
        }

        private void tsbStop_Click(object sender, EventArgs e)
        {
            pMain.stopAdbWorker();
        }

        private void tstCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tsbRun_Click(sender, e);
            }
        }

        private void lbCmdList_DoubleClick(object sender, EventArgs e)
        {
            if (lbCmdList.SelectedItem == null) { return; }

            tstCommand.Text = lbCmdList.SelectedItem.ToString();
            tsbRun_Click(sender, e);
        }

        public void printText(String str)
        {
            if (pMain != null)
            {
                pMain.printText(str);
            }
        }
    }
}
