/*
 * Shows Android system properties for two devices side by side, each pane bound to a PropMngrData
 * that bundles its list view, filter box, device label, parsed property list and raw adb text.
 * Reload runs "adb shell getprop", parses the "[name]: [value]" lines into AdbPropItem entries and
 * fills the list through the pane's filter. Edit and Add send "setprop" through adb and then
 * reload the same pane. The toolbar handlers are shared by both panes, which are told apart by
 * which tool strip owns the clicked button. Typing in a filter box is debounced through
 * timerUpdate.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DreamyUtils;

namespace Lorleno
{
    public partial class BnPropMngrForm : Form, ILorlenoChild
    {
        MDIParent pMain;
        ShellLib mShellLib;

        /// <summary>
        /// Copied into a pane's deviceName on every refresh; an empty value means no "-s" option is
        /// added to the adb command.
        /// </summary>
        string curDevice = "";
        PropMngrData pmdLeft;
        PropMngrData pmdRight;
        /// <summary>
        /// Captured from the designer title in Load, so setCurrentDevice can rebuild the title
        /// without stacking device suffixes.
        /// </summary>
        string FORM_NAME = "";
        /// <summary>
        /// Set by ExecueteADB and shown in the list by RefreshList when a read fails.
        /// </summary>
        string lastErrMsg = "";

        public BnPropMngrForm( Form pForm )
        {
            pMain = pForm as MDIParent;
            // Must run before the panes are built, because they keep references to the designer's
            // controls.
            InitializeComponent();

            pmdLeft = new PropMngrData();
            // Allocated up front because ParseProperties and ReadFromDevice call Clear on it
            // without a null check.
            pmdLeft.propList = new System.Collections.ArrayList();
            pmdLeft.listView = lvPropList_L;
            pmdLeft.textBox = tstFindTextL;
            pmdLeft.lbDeviceName = lbDeviceNameLeft;

            pmdRight = new PropMngrData();
            pmdRight.propList = new System.Collections.ArrayList();
            pmdRight.listView = lvPropList_R;
            pmdRight.textBox = tstFindTextR;
            pmdRight.lbDeviceName = lbDeviceNameRight;
        }

        private void BnPropertyMngrForm_Load(object sender, EventArgs e)
        {
            mShellLib = ShellLib.GetInstance();
            FORM_NAME = Text;
            // Setting the device only changes the title and curDevice; neither list is read until
            // Reload is clicked.
            if (pMain.deviceName.Length > 0)
                setCurrentDevice(pMain.deviceName);

            loadHelpText();

            // In shareware mode the register panel covers the right pane and its tool strip is
            // disabled, so only the left pane can be used.
            if (pMain.mLicense.IsShareware())
            {
                panelRegister.Visible = true;
                toolStripRight.Enabled = false;
            }
            else
            {
                panelRegister.Visible = false;
                toolStripRight.Enabled = true;
            }
        }

        public void loadHelpText()
        {
            // Each line of the help resource becomes one single-column row in the left list,
            // replacing its items until the first reload.
            string[] helpLines = global::Lorleno.Properties.Resources.help_propmngr.Split('\n');
            if (!Str.IsKoreanSystem())
                helpLines = global::Lorleno.Properties.Resources.help_propmngr_en.Split('\n');
            
            lvPropList_L.Items.Clear();
            foreach(string strLine in helpLines)
                lvPropList_L.Items.Add(strLine);
        }

        public void loadEnglishControl()
        {
            if (!Str.IsKoreanSystem())
            {
                tbRegister.Text = "You can use full functions after registration.\r\nThank you.";
            }
        }

        #region public virtual methods

        /// <summary>
        /// With FORM_NAME "Property Manager" and devName "emulator-5554" the title becomes
        /// "Property Manager [emulator-5554]"; an empty name leaves the plain title.
        /// </summary>
        public void setCurrentDevice(string devName)
        {
            String strAppend = "";
            if (devName.Length > 0)
                strAppend = String.Format(" [{0}]", devName);

            setTitle(FORM_NAME + strAppend);

            curDevice = devName;
        }

        public void setTitle(string txt)
        {
            this.Text = txt;
            // The Tag is cast straight to TabPage, and the tab caption gets the same title plus a
            // close mark.
            if (Tag != null)
            {
                TabPage tab = (TabPage)Tag;
                tab.Text = txt + "  ×";
            }
        }

        public int getImageIndex()
        {
            return 2;
        }

        #endregion

        #region private virtual methods

        private void RefreshList(PropMngrData pmd)
        {
            if (pmd.listView == null)
                return;

            // Binds the pane to the device selected now, so later edits from this pane go to the
            // same device.
            pmd.deviceName = curDevice;
            if (ReadFromDevice(pmd))
            {
                UpdateTable(pmd);
                // The count is taken after filtering, so it can be lower than the number of parsed
                // properties.
                printText(pmd.listView.Items.Count + " properties are loaded.");
            }
            else
            {
                pmd.listView.Items.Clear();
                pmd.listView.Items.Add(lastErrMsg);
                pmd.listView.Items.Add("Try Again. ");
            }
        }

        private void UpdateTable()
        {
            UpdateTable(pmdLeft);
            UpdateTable(pmdRight);
        }

        private void UpdateTable(PropMngrData pmd)
        {
            DoUpdateTable(pmd.propList, pmd.listView, pmd.textBox.Text);
        }
        
        private void DoUpdateTable(System.Collections.ArrayList arrData, ListView listView, string strFilter)
        {
            listView.Items.Clear();

            // An empty property list gets a placeholder row instead of an empty table.
            if (arrData.Count == 0)
            {
                listView.Items.Add("Try Again... ");
                printText("No property exist.");
                return;
            }

            foreach (AdbPropItem item in arrData)
            {
                // The match is a case-sensitive substring test on name or value; an empty filter
                // keeps every row, and filter "boot" keeps "ro.boot.pd_ver".
                if (item.name.IndexOf(strFilter) != -1 || item.value.IndexOf(strFilter) != -1)
                {
                    ListViewItem lvi = new ListViewItem(new string[] { item.name, item.value });
                    
                    listView.Items.Add(lvi);
                }
            }
        }

        /*
            [ro.boot.pd_ver]: [0]
            [ro.boot.pl_ver]: [0.0]
            [ro.boot.security_ver]: [0]
        */
        private bool ParseProperties(PropMngrData pmd, string sResult)
        {
            bool fRet = false;
            // For "[ro.boot.pl_ver]: [0.0]" this gives name "ro.boot.pl_ver" and value "0.0"; "."
            // stops at line breaks, so each match stays in one line, and a line with an empty "[]"
            // value is skipped because ".+" needs one character.
            string regexp = @"\[(?<name>.+)]: \[(?<value>.+)\]";
            Regex rx = new Regex(regexp);
            pmd.propList.Clear();
            for (Match match = rx.Match(sResult); match.Success; match = match.NextMatch())
            {
                    AdbPropItem newItem = new AdbPropItem(match.Groups["name"].Value, match.Groups["value"].Value);
                    pmd.propList.Add(newItem);
                    fRet = true;
            }
            // True only when at least one property line matched.
            return fRet;
        }

        private bool ReadFromDevice(PropMngrData pmd)
        {
            string strResult, strErr;
            bool fRet = false;

            // Cleared first so a failed read leaves the pane without stale properties.
            pmd.propList.Clear();

            ExecueteADB("shell getprop", pmd.deviceName, out strResult, out strErr);

            if (strErr.Length == 0)
                fRet = ParseProperties(pmd, strResult);

            // The raw text is kept only after a successful parse, so Save writes the last good
            // output.
            if(fRet)
                pmd.sNativeData = strResult;

            return fRet;
        }

        private void ExecueteADB(string sArg, string device, out string result, out string err)
        {
            lastErrMsg = "";
            // For device "R58M" and "shell getprop" the arguments become "-s R58M shell getprop".
            if (device != "")
                sArg = "-s " + device + " " + sArg;

            mShellLib.ExecueteADB(sArg, out result, out err);
            if ( err.Length > 0)
                lastErrMsg = err;
            // The full command line and any error text are echoed to the parent's output.
            printText("adb " + sArg);
            if (err != "")
                printText(err);
        }

        private static string QuoteShellArg(string arg)
        {
            if (arg == null)
                arg = "";
            // Wraps the value in single quotes for the device shell and turns each embedded quote
            // into '\'' (close, escaped quote, reopen), so "it's" becomes 'it'\''s'; null becomes
            // ''.
            return "'" + arg.Replace("'", "'\\''") + "'";
        }

        #endregion

        #region event handlers

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            PropMngrData pmd = getMyPmd(sender as ToolStripButton);
            RefreshList(pmd);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            // A double-click on the right list is not a ToolStripButton, so the cast gives null,
            // isOnLeft returns false and the right pane is used.
            PropMngrData pmd = (sender == lvPropList_L) ? pmdLeft : getMyPmd(sender as ToolStripButton);
            BnPropSettingForm NewForm = new BnPropSettingForm();
            ListViewItem item = pmd.listView.FocusedItem;
            // Nothing happens when no row has focus.
            if (item == null)
                return;

            try
            {
                NewForm.textName.Text = item.Text;
                // Help-text and error rows have no value column, so SubItems[1] throws here; the
                // catch only writes it to the console.
                NewForm.textValue.Text = item.SubItems[1].Text;
                NewForm.ShowDialog();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            if (NewForm.bIsOK)
            {
                string strResult, strErr;
                string strArg = "";

                // Both the name and the value are quoted so spaces or shell characters reach
                // setprop as one argument each.
                strArg = "shell setprop " + QuoteShellArg(NewForm.textName.Text) + " " + QuoteShellArg(NewForm.textValue.Text);
                ExecueteADB(strArg, pmd.deviceName, out strResult, out strErr);

                // Any stderr output counts as failure and skips the reload.
                if (strErr.Length > 0)
                {
                    MessageBox.Show("SetProp error - " + strErr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reloading shows the value the device actually holds after setprop.
                RefreshList(pmd);
            }
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            PropMngrData pmd = getMyPmd(sender as ToolStripButton);
            BnPropSettingForm NewForm = new BnPropSettingForm();
            // Same flow as Edit, but the dialog starts empty.
            NewForm.ShowDialog();

            if (NewForm.bIsOK)
            {
                string strResult, strErr;
                string strArg = "";

                strArg = "shell setprop " + QuoteShellArg(NewForm.textName.Text) + " " + QuoteShellArg(NewForm.textValue.Text);
                ExecueteADB(strArg, pmd.deviceName, out strResult, out strErr);

                if (strErr.Length > 0)
                {
                    MessageBox.Show("SetProp error - " + strErr, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                RefreshList(pmd);
            }
        }

        private void tsbSaveFile_Click(object sender, EventArgs e)
        {
            PropMngrData pmdSave = getMyPmd(sender as ToolStripButton);
            // Nothing can be saved until the pane has been read from a device or loaded from a
            // file.
            if (String.IsNullOrEmpty(pmdSave.sNativeData))
                return;

            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fd.Filter = "텍스트 파일(*.txt)|*.txt|모든 파일 (*.*)|*.*";
            // This overrides the Personal folder set above; the last folder used for saving or
            // loading is kept in a setting, defaulting to "C:\".
            fd.InitialDirectory = Reg.SettingValue_GET("SetPuss_RecentFolder", "C:\\");
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                string fName = fd.FileName;
                string strData = null;

                Reg.SettingValue_SET("SetPuss_RecentFolder", System.IO.Path.GetDirectoryName(fName));

                if(isOnLeft(sender as ToolStripButton))
                    strData = pmdLeft.sNativeData;
                else
                    strData = pmdRight.sNativeData;

                // Writes the raw getprop text, not the filtered view, so the file can be read back
                // by Load through the same parser.
                System.IO.File.WriteAllText(fName, strData);
            }
        }

        private void tsbLoadFile_Click(object sender, EventArgs e)
        {
            PropMngrData pmd = getMyPmd(sender as ToolStripButton);

            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fd.Filter = "텍스트 파일(*.txt;*.dat)|*.txt;*.dat|모든 파일 (*.*)|*.*";
            fd.InitialDirectory = Reg.SettingValue_GET("SetPuss_RecentFolder", "C:\\");
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                string fName = fd.FileName;

                Reg.SettingValue_SET("SetPuss_RecentFolder", System.IO.Path.GetDirectoryName(fName));

                // The file replaces the pane's data but not its deviceName, so later edits still
                // go to the device read last.
                pmd.sNativeData = System.IO.File.ReadAllText(fName);

                pmd.listView.Items.Clear();
                ParseProperties(pmd, pmd.sNativeData);
                UpdateTable(pmd);
                // Unlike RefreshList, this counts parsed properties before filtering.
                printText(pmd.propList.Count + " properties are loaded.");
            }
        }

        private void lvPropList_Resize(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            // A width of -2 makes WinForms size the last column to fill the list's remaining
            // width.
            lv.Columns[1].Width = -2;
        }

        private void tstFindText_TextChanged(object sender, EventArgs e)
        {
            PropMngrData pmd;
            ToolStripTextBox textBox = sender as ToolStripTextBox;
            if (textBox == tstFindTextL)
                pmd = pmdLeft;
            else
                pmd = pmdRight;

            // The Tag records which pane to repaint; restarting the timer on every keystroke
            // rebuilds the table only 300 ms after typing stops.
            timerUpdate.Tag = pmd;
            timerUpdate.Stop();
            timerUpdate.Start();
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            PropMngrData pmd = timerUpdate.Tag as PropMngrData;
            // Stopped first so each burst of typing causes a single repaint.
            timerUpdate.Stop();
            UpdateTable(pmd);
        }
        #endregion

        #region public methods
        public void printText(string str)
        {
            // Messages are dropped when the form was not created with an MDIParent.
            if (pMain != null)
                pMain.printText(str);
        }

        bool isOnLeft(ToolStripButton tsb)
        {
            // Any button not on the left tool strip, including null, is treated as belonging to
            // the right pane.
            return toolStripLeft.Items.Contains(tsb);
        }

        PropMngrData getMyPmd(ToolStripButton tsb)
        {
            if (isOnLeft(tsb))
                return pmdLeft;
            else
                return pmdRight;
        }
        #endregion

    }
}
