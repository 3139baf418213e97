/*
 * Parses a log file into items kept in mPussArray, each with a 1-based id in read order, and shows
 * them in a virtual list view whose rows are the indices held in mVisibleIndices. A read runs
 * OpenLogFile, then ReloadLogFile, then Log_ReadFromFile, which appends only the text past
 * lastReadPosition. RefilterLogFile then rebuilds mVisibleIndices through CheckFilter; when not
 * recording, a long file is filtered in timer-driven chunks. Bookmarks and memos are Hashtables
 * keyed by id text and saved in a file beside the log; they feed the break list and the mark bar,
 * which maps visible rows to heights. Search, go-to, crop and time sync move the list by visible
 * row or by id, and settings, column widths and recent files are kept in the registry.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using FenmeTec;

namespace Lorleno
{
    public partial class BnLogPussForm : Form, ILorlenoChild
    {
        /// <summary>
        /// IsRecording has no field of its own: it reads the Start button, so it is true exactly
        /// while Start is disabled. The setter switches the toolbar between the recording and idle
        /// states, and reading, filtering and cursor handling below consult it.
        /// </summary>
        public bool IsRecording
        {
            get
            {
                return !tsbStart.Enabled;
            }
            set
            {
                // Start, log type and tail are usable only when idle; pause, stop and clear only
                // while recording.
                tsbStart.Enabled = !value;
                tscbLogType.Enabled = !value;
                tsbPause.Enabled = value;
                tsbStop.Enabled = value;
                tsbClear.Enabled = value;
                tsbTail.Enabled = !value;
            }
        }
        /// <summary>
        /// Count of all parsed items, shown or hidden; it is not the number of rows in the list.
        /// </summary>
        public int Length { get { return mPussArray.Count; } }
        /// <summary>
        /// Takes a zero-based position in mPussArray, not an id; an index at or past Length gives
        /// null, and so does an entry that is not a BnLogPussItem.
        /// </summary>
        public BnLogPussItem this[int index]
        {
            get 
            {
                if (index >= this.Length)
                    return null;
                return this.mPussArray[index] as BnLogPussItem;
            }
        }
        public BnLogPussItem FocusedItem
        {
            get 
            {
                // With no focused row there is no item.
                if (lvList.FocusedItem == null)
                    return null;

                // The id column holds the item's id as text; getPussItemIndex turns it into a
                // position for the int indexer.
                int idx = getPussItemIndex(lvList.FocusedItem.SubItems[chId.Index].Text);
                return this[idx];
            }
        }
        /// <summary>
        /// Looks up by id text. Ids are 1-based, so "1" gives mPussArray[0]; "0", a number past
        /// Length, or text that int.Parse rejects all give null, and the parse error goes only to
        /// the console.
        /// </summary>
        public BnLogPussItem this[string sId]
        {
            get 
            {
                try
                {
                    int id = int.Parse(sId);
                    if (id < 1 || id > this.Length) 
                        return null;

                    return mPussArray[id - 1] as BnLogPussItem;
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    return null;
                }
            }
        }
        /// <summary>
        /// Setting the path also stores the bare file name, which is used for the window title and
        /// for guessing the log type.
        /// </summary>
        public string logFile
        {
            get { return mLogFile; }
            set
            {
                mLogFile = value;
                mLogFileName = Path.GetFileName(value);
            }
        }
        /// <summary>
        /// The highlight colors live in the sample labels' ForeColor, so each label always shows
        /// its own color and no separate field has to be kept in step.
        /// </summary>
        private Color colorHlight1
        {
            get { return lbHilight1.ForeColor; }
            set { lbHilight1.ForeColor = value; }
        }
        private Color colorHlight2
        {
            get { return lbHilight2.ForeColor; }
            set { lbHilight2.ForeColor = value; }
        }
        private Color colorHlight3
        {
            get { return lbHilight3.ForeColor; }
            set { lbHilight3.ForeColor = value; }
        }
        private Color colorHlight4
        {
            get { return lbHilight4.ForeColor; }
            set { lbHilight4.ForeColor = value; }
        }
        
        /// <summary>
        /// Full path of the open log. It is empty until a file is opened, and ReloadLogFile and the
        /// no-argument SaveBookmarkNMemo write nothing while it is empty.
        /// </summary>
        string mLogFile = "";
        string mLogFileName = "";

        /// <summary>
        /// Filter and highlight text as typed. Log_MFL_GetFilterEnabled and WeighUpPidTidFilter
        /// test whether these strings are empty to decide whether a filter applies at all.
        /// </summary>
        public string sWordShow = "";
        public string sWordHide = "";
        public string sTagShow = "";
        public string sTagHide = "";
        public string sPidShow = "";
        public string sPidHide = "";
        public string sTidShow = "";
        public string sTidHide = "";
        public string sHlight1 = "";
        public string sHlight2 = "";
        public string sHlight3 = "";
        public string sHlight4 = "";
        public string sHilightAll = "";

        /// <summary>
        /// Entries matched by the filters. Each array starts as one empty string, and
        /// WeighUpPidTidFilter skips entries that trim to empty, so a default array matches
        /// nothing.
        /// </summary>
        string[] slWordShow = { "" };
        string[] slWordHide = { "" };
        string[] slTagShow = { "" };
        string[] slTagHide = { "" };
        string[] slPidShow = { "" };
        string[] slPidHide = { "" };
        string[] slTidShow = { "" };
        string[] slTidHide = { "" };
        string[] slHlight1 = { "" };
        string[] slHlight2 = { "" };
        string[] slHlight3 = { "" };
        string[] slHlight4 = { "" };
        string[] slHlightAll = { "" };

        /// <summary>
        /// Device name shown in the title, set by setCurrentDevice.
        /// </summary>
        public string curDevice = "";

        /// <summary>
        /// Text and numeric sorters for the break list; each keeps its own column and order, see
        /// lvBreakList_ColumnClick.
        /// </summary>
        LvColumnSorter.NormalSorter lvwColumnSorter = new LvColumnSorter.NormalSorter();
        LvColumnSorter.NumberSorter lvwColumnSorterNum = new LvColumnSorter.NumberSorter();

        #region Background worker
        private string sBgwArg = "";
        private string sBgwOut = "";
        private string sBgwResult = "";
        private string sBgwError = "";
        #endregion

        string clvSelectedText = "";


        /// <summary>
        /// The designer controls are created first, then the virtual-mode events are wired, then
        /// the collections, and last the parser, which is handed this form. In virtual mode the
        /// list holds no items and asks lvList_RetrieveVirtualItem for each row it needs.
        /// </summary>
        public BnLogPussForm(Form pForm)
        {
            this.pMain = pForm as MDIParent;

            InitializeComponent();

            lvList.onScroll += new ScrollEventHandler(lvList_OnScroll);
            lvList.VirtualMode = true;
            lvList.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvList_RetrieveVirtualItem);
            lvList.CacheVirtualItems += new CacheVirtualItemsEventHandler(lvList_CacheVirtualItems);

            // Each filter box keeps its recent entries under the "SetPuss_FilterMRU" section, each
            // box under its own key.
            tbWordShow.Inititialize("SetPuss_FilterMRU", "WordShow");
            tbWordHide.Inititialize("SetPuss_FilterMRU", "WordHide");
            tbTagShow.Inititialize("SetPuss_FilterMRU", "TagShow");
            tbTagHide.Inititialize("SetPuss_FilterMRU", "TagHide");
            tbHlight1.Inititialize("SetPuss_FilterMRU", "Hlight1st");
            tbHlight2.Inititialize("SetPuss_FilterMRU", "Hlight2nd");
            tbHlight3.Inititialize("SetPuss_FilterMRU", "Hlight3rd");
            tbHlight4.Inititialize("SetPuss_FilterMRU", "Hlight4th");

            // The collections are created here, before Load runs loadHelpText, which adds to
            // mPussArray.
            mPussArray = new ArrayList();
            mVisibleIndices = new ArrayList();
            mBookmarks = new Hashtable();
            mMemos = new Hashtable();
            mruList = new ArrayList();

            setToolTips();
            lvList_DrawSubItem_prepare();

            regKey = DreamyUtils.Reg.GetRegistryKey();
            initGummyHair();

            mShellLib = new ShellLib();
            mLogParser = new BnLogParser(this);

        }


        /// <summary>
        /// The finalizer calls Dispose(false), so only unmanaged resources are released on this
        /// path.
        /// </summary>
        ~BnLogPussForm()
        {
            this.Dispose(false);
        }
        
        /// <summary>
        /// Loading..
        /// </summary>
        private void BnLogPussForm_Load(object sender, EventArgs e)
        {
            // Load turns on double buffering, picks encoding index 1 (UTF-8 in GetEncoding), and
            // restores settings and recent files. It then parses and filters the help text, so an
            // empty viewer shows the help as its content.
            ListViewHelper.EnableDoubleBuffer(lvList);
            this.tscbEncoding.SelectedIndex = 1;
            RestoreSettings();
            MRU_RefreshMenu();
            // A device already chosen in the main window goes into this viewer's title.
            if (this.pMain.deviceName.Length > 0)
                setCurrentDevice(this.pMain.deviceName);
            
            if(pMain.FullScreenMode)
                tsbFullScreen.Checked = true;
            
            this.loadHelpText();
            this.RefilterLogFile();
            this.loadEnglishControl();
        }

        private void BnLogPussForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills mPussArray with the help text, one item per resource line, with ids 1, 2, 3 in
        /// order, using the same parser as log lines. Unlike file reading, empty lines are kept. A
        /// line starting with '[' or '&lt;' gets priority E and every other line gets I, so the
        /// priority boxes act on the help text too. Korean systems get the Korean resource and
        /// others the English one.
        /// </summary>
        public void loadHelpText()
        {
            string[] sl = Properties.Resources.help_logpuss.Split('\n');
            int idx = 0;

            if (!DreamyUtils.Str.IsKoreanSystem())
                sl = Properties.Resources.help_logpuss_en.Split('\n');

            foreach (string s in sl)
            {
                BnLogPussItem fur = this.Log_MFL_Parse(s);
                fur.id = idx + 1;
                fur.pri = "I";
                if (s.Length > 0)
                {
                    if(s[0] == '[' || s[0] == '<')
                        fur.pri = "E";
                }
                mPussArray.Add(fur);
                idx++;
            }
        }

        /// <summary>
        /// On a system that is not Korean, the designer labels and tool tips are replaced with
        /// English text; a Korean system keeps them as designed.
        /// </summary>
        public void loadEnglishControl()
        {
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                tsddbRecentFiles.Text = "Recent";
                tsddbRecentFiles.ToolTipText = "Recent files";
                tsbSearch.Text = "Find";
                menuLvListCopyLines.Text = "Copy";
                menuLvListCopyColumn.Text = "Copy Column";
                menuLvListAddFilterShow.Text = "Add to show filter";
                menuLvListAddFilterHide.Text = "Add to hide filter";
                tsbFullScreen.Text = "FULL Screen";
                tsbTimeSync.Text = "Time Sync";
                checkWordCase.Text = "Case";
                checkTagCase.Text = "Case";
                checkHilightCase.Text = "Case";

                tsbFileCombine.Text = "Combine";
                tsbFileCombine.ToolTipText = "Merge tow log files";
                tsbFileOpen.ToolTipText = "File Open";
                tsbRefilter.ToolTipText = "Refresh screen";
                tsbLogCrop.ToolTipText = "Crop log file";
                tsbBmarkPrev.ToolTipText = "Previous Bookmars(F3)";
                tsbBmarkNext.ToolTipText = "Next Bookmars(F4)";
                tsbShowGrid.ToolTipText = "Show Grid";
                tsbAround.ToolTipText = "Show context";
                tscbEncoding.ToolTipText = "Select encoding";
                tscbLogType.ToolTipText = "Select log type";
                tsbFullScreen.ToolTipText = "Show on full screen mode(F11)";
                tsbSetFontType.ToolTipText = "Choose font";

            }
        }

        /// <summary>
        /// Icon index for this child in the main window, taken from the PUSS value of
        /// LorlenoChildType.
        /// </summary>
        public int getImageIndex()
        {
            return (int)LorlenoChildType.PUSS;
        }

        /// <summary>
        /// An empty name gives the plain title "Log Puss"; the name "dev1" gives "Log Puss [dev1]".
        /// </summary>
        public void setCurrentDevice(string devName)
        {
            string append = "";
            if (devName.Length > 0)
                append = string.Format(" [{0}]", devName);

            this.setTitle("Log Puss" + append);
            this.curDevice = devName;
        }

        #region Activate/Deactivate
        /// <summary>
        /// Each time the window becomes active, every filter and highlight box reloads its
        /// recent-entries list from storage.
        /// </summary>
        private void BnLogPussForm_Activated(object sender, EventArgs e)
        {
            pMain.printDebug("BnLogPussForm_Activated : " + this.Text);
            splitCont.Refresh();

            ComboBoxEx[] cbx = new ComboBoxEx[]{
                tbWordShow,
                tbWordHide,
                tbTagShow,
                tbTagHide,
                tbHlight1,
                tbHlight2,
                tbHlight3,
                tbHlight4
            };
            foreach (ComboBoxEx theCbx in cbx)
                theCbx.ReloadMruList();
        }
        #endregion Activate/Deactivate

        #region MRU
        /// <summary>
        /// Reads Recent0 up to Recent(MRU_MAX_NUM-1) from the "Puss_MRU" section. Empty values are
        /// skipped, so gaps close up.
        /// </summary>
        private void MRU_RestoreList()
        {
            string buf = "";
            for (int i = 0; i < MRU_MAX_NUM; i++)
            {
                buf = DreamyUtils.Reg.SettingValue_GET("Puss_MRU", "Recent" + i, "");
                if (buf != "")
                    mruList.Add(buf);
            }
        }

        /// <summary>
        /// Blanks every slot, so no stale entry survives past the end of a shorter list.
        /// </summary>
        private void MRU_Clear()
        {
            for (int i = 0; i < MRU_MAX_NUM; i++)
                DreamyUtils.Reg.SettingValue_SET("Puss_MRU", "Recent" + i, "");
        }
        /// <summary>
        /// Writes the slots packed from Recent0: the list ["a", "", "b"] gives Recent0 = "a" and
        /// Recent1 = "b". Only the first MRU_MAX_NUM list entries are looked at.
        /// </summary>
        private void MRU_SaveList()
        {
            int idx = 0;
            MRU_Clear();

            for (int i = 0; i < MRU_MAX_NUM; i++)
            {
                if (i < mruList.Count && (string)mruList[i] != "")
                {
                    DreamyUtils.Reg.SettingValue_SET("Puss_MRU", "Recent" + idx, (string)mruList[i]);
                    idx++;
                }
            }
        }

        /// <summary>
        /// Moves or adds the file to the front: with ["x", "y"], adding "y" gives ["y", "x"]. The
        /// list itself is not trimmed; only saving and the menu are limited to MRU_MAX_NUM.
        /// </summary>
        private void MRU_Add(string filename)
        {
            if (mruList.Contains(filename))
                mruList.Remove(filename);

            mruList.Insert(0, filename);
            MRU_SaveList();
            MRU_RefreshMenu();
        }

        /// <summary>
        /// Rebuilds the recent-files drop-down from scratch. With no entries the drop-down is
        /// disabled and returns early, before its old items are cleared.
        /// </summary>
        private void MRU_RefreshMenu()
        {
            int listCount = Math.Min(mruList.Count, MRU_MAX_NUM);
            if (listCount == 0)
            {
                tsddbRecentFiles.Enabled = false;
                return;
            }

            tsddbRecentFiles.Enabled = true;

            tsddbRecentFiles.DropDownItems.Clear();
            for (int i = 0; i < listCount; i++)
            {
                // The Tag carries the path that the click handler opens.
                ToolStripButton tsmi = new ToolStripButton((string)mruList[i]);
                tsmi.Tag = (string)mruList[i];
                tsmi.Click += new EventHandler(tsddbRecentFiles_Click);
                tsddbRecentFiles.DropDownItems.Add(tsmi);
            }
        }

        /// <summary>
        /// Opens the chosen file in this viewer rather than a new one, after closing the welcome
        /// window.
        /// </summary>
        private void tsddbRecentFiles_Click(object sender, EventArgs e)
        {
            pMain.closeWelcomeForm();
            OpenLogFile((string)((ToolStripButton)sender).Tag);
        }

        #endregion MRU

        /// <summary>
        /// Each value falls back to the current control state when nothing is stored. Column widths
        /// and check boxes come through DreamyUtils.Reg and are parsed without a catch, so a stored
        /// value that does not parse throws. Only the log type index has a catch, which also resets
        /// its stored value to 0.
        /// </summary>
        private void RestoreSettings()
        {
            chMemo.Width = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ColW_Memo", chMemo.Width.ToString()));
            chDate.Width = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ColW_Date", chDate.Width.ToString()));
            chTime.Width = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ColW_Time", chTime.Width.ToString()));
            chTag.Width = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ColW_Tag", chTag.Width.ToString()));
            chPid.Width = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ColW_PID", chPid.Width.ToString()));
            chTid.Width = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ColW_TID", chTid.Width.ToString()));

            CheckBox[] cbs = { cbHeadId, cbHeadDate, cbHeadTime, cbHeadMemo, cbHeadTid };
            foreach (CheckBox cb in cbs)
            {
                // The visibility keys are built from the check box captions: "SetPuss_ShowCol"
                // followed by the caption.
                cb.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ShowCol" + cb.Text, true.ToString()));
            }
            
            this.checkWordCase.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_CaseWord", true.ToString()));
            this.checkTagCase.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_CaseTag", true.ToString()));
            this.checkHilightCase.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_CaseHilight", true.ToString()));

            // Font face and size come straight from regKey. The default size is the current size
            // cut to a whole number.
            lvList.Font = new Font(
                (string)regKey.GetValue("SetPuss_FontFace", lvList.Font.FontFamily.Name),
                (int)regKey.GetValue("SetPuss_FontSize", (int)lvList.Font.Size),
                FontStyle.Regular);
            // The highlight font is the list font in bold, so it has to be built after the list
            // font is set.
            this.fontHlight = new Font(lvList.Font, FontStyle.Bold);
            this.lvBreakList.Font = new Font((string)regKey.GetValue("SetPuss_FontFace", lvBreakList.Font.FontFamily.Name),
                lvBreakList.Font.Size, FontStyle.Regular);
            // The defaults are dark red (192, 0, 0) for the first highlight and MidnightBlue for
            // the second; the brushes are made from these right after.
            this.colorHlight1 = Color.FromArgb((int)regKey.GetValue("SetPuss_Hilight1", Color.FromArgb(192, 0, 0).ToArgb()));
            this.colorHlight2 = Color.FromArgb((int)regKey.GetValue("SetPuss_Hilight2", Color.MidnightBlue.ToArgb()));

            this.brshHlight1 = new SolidBrush(this.colorHlight1);
            this.brshHlight2 = new SolidBrush(this.colorHlight2);

            tsbShowGrid.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_ShowGrid", false.ToString()));

            try
            {
                tscbLogType.SelectedIndex = int.Parse(DreamyUtils.Reg.SettingValue_GET("SetPuss_LogType", "0"));
            }
            catch (Exception ex)
            {
                DreamyUtils.Reg.SettingValue_SET("SetPuss_LogType", "0");
                tscbLogType.SelectedIndex = 0;
                System.Console.WriteLine(ex.ToString());
            }

            // MRU_RestoreList runs here, and Load calls MRU_RefreshMenu only after this returns,
            // so the menu sees the restored list.
            this.updateFontBtn();
            this.MRU_RestoreList();
        }

        /// <summary>
        /// A splitter distance of 200 or less is not stored, and a running adb worker is stopped.
        /// The widths of the optional columns are stored only while their check box is on, so a
        /// hidden column keeps its stored width; the PID and Tag widths are always stored.
        /// </summary>
        private void BnLogPussForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (splitCont.SplitterDistance > 200)
            {
                DreamyUtils.Reg.SettingValue_SET("SetPuss_BookmarkWidth", splitCont.SplitterDistance.ToString());
            }

            if (bgwAdb.IsBusy)
                stopAdbWorker();

            if (cbHeadMemo.Checked)
                DreamyUtils.Reg.SettingValue_SET("SetPuss_ColW_Memo", this.chMemo.Width.ToString());
            if (cbHeadDate.Checked)
                DreamyUtils.Reg.SettingValue_SET("SetPuss_ColW_Date", this.chDate.Width.ToString());
            if (cbHeadTime.Checked)
                DreamyUtils.Reg.SettingValue_SET("SetPuss_ColW_Time", this.chTime.Width.ToString());
            if (cbHeadTid.Checked)
                DreamyUtils.Reg.SettingValue_SET("SetPuss_ColW_TID", this.chTid.Width.ToString());
            
            DreamyUtils.Reg.SettingValue_SET("SetPuss_ColW_PID", this.chPid.Width.ToString());
            DreamyUtils.Reg.SettingValue_SET("SetPuss_ColW_Tag", this.chTag.Width.ToString());
        }

        /// <summary>
        /// Drops all parsed items and visible indices when the window closes.
        /// </summary>
        private void BnLogPussForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.mPussArray.Clear();
            this.mVisibleIndices.Clear();
        }

        #region ToolTips
        private void setToolTips()
        {
            // Sets the tooltip of the word-show box, which names '|' as the OR separator.
            tt.SetToolTip(tbWordShow, "OR('|')연산");
        }
        #endregion ToolTips

        /// <summary>
        /// Maps the encoding box index: 1 is UTF-8, 2 UTF-16 LE, 3 UTF-16 BE, 4 UTF-32 and 5 ASCII;
        /// anything else, 0 included, gives Encoding.Default. The same choice is used for reading
        /// and for saving.
        /// </summary>
        public Encoding GetEncoding()
        {
            Encoding enc;
            switch (tscbEncoding.SelectedIndex)
            {
                case 1:
                    enc = Encoding.UTF8;
                    break;
                case 2:
                    enc = Encoding.Unicode;
                    break;
                case 3:
                    enc = Encoding.BigEndianUnicode;
                    break;
                case 4:
                    enc = Encoding.UTF32;
                    break;
                case 5:
                    enc = Encoding.ASCII;
                    break;
                default:
                    enc = Encoding.Default;
                    break;
            }

            return enc;
        }

        /// <summary>
        /// Writes each item's original text followed by "\n" in the selected encoding, replacing
        /// any existing file. GetBytes emits no byte order mark, so a file saved as UTF-16 has
        /// none.
        /// </summary>
        public void SaveLogFile(ArrayList pArray, string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Create);
            byte[] bytes;

            Encoding enc = GetEncoding();

            foreach (BnLogPussItem pu in pArray)
            {
                bytes = enc.GetBytes(pu.orgStr + "\n");
                fs.Write(bytes, 0, bytes.Length);
            }

            fs.Flush();
            fs.Close();
        }

        /// <summary>
        /// A full refilter with no start line.
        /// </summary>
        private void RefilterLogFile()
        {
            RefilterLogFile(false, 0);
        }

        /// <summary>
        /// lastCurId decides where restoreLastIndex puts the view afterwards. Right after a file
        /// open it becomes ID_LAST_ITEM. A focus on the last row, or an earlier ID_LAST_ITEM, keeps
        /// following the end. Otherwise the focused row's id is kept, so the same line comes back
        /// after the visible rows change.
        /// </summary>
        private void RefilterLogFile(bool bUpdateOnly, int startLineNum)
        {
            if (!IsRecording) Cursor.Current = Cursors.WaitCursor;

            if (lastCurId == ID_FILEOPEN_ITEM)
            {
                lastCurId = ID_LAST_ITEM;
            }
            else if (lvList.FocusedItem != null)
            {
                if (lvList.FocusedItem.Index == lvList.Items.Count - 1
                    || lastCurId == ID_LAST_ITEM)
                    lastCurId = ID_LAST_ITEM;
                else
                    lastCurId = int.Parse(lvList.FocusedItem.SubItems[chId.Index].Text);
            }

            // Stopping the timer cancels any chunk left over from an earlier pass, and splitCnt =
            // 0 makes Log_MakeFilteredList start again from index 0.
            timerDoFilter.Stop();
            lvListItemsClear();
            mVisibleIndices.Clear();
            splitCnt = 0;
            this.Log_MakeFilteredList();
            restoreLastIndex();

            if (!IsRecording) Cursor.Current = Cursors.Default;

            // Width -2 makes the message column fill the rest of the list width; Mono sizes it
            // by walking the items, which a virtual list with none refuses.
            if (lvList.VirtualListSize > 0)
                chMsg.Width = -2;
        }

        /// <summary>
        /// Each file opens in its own new maximized viewer, which gets this viewer's filter and
        /// highlight text. The folder of each file is stored as the recent folder.
        /// </summary>
        public void OpenLogFiles(string[] fileNames)
        {
            if (fileNames == null)
                return;

            foreach (string fileName in fileNames)
            {
                DreamyUtils.Reg.SettingValue_SET("SetPuss_RecentFolder", Path.GetDirectoryName(fileName));

                BnLogPussForm pussForm = new BnLogPussForm(this.pMain);
                pussForm.MdiParent = this.pMain;
                pussForm.WindowState = FormWindowState.Maximized;
                pussForm.Show();
                pussForm.OpenLogFile(fileName);
                pussForm.setFilter(sWordShow, sWordHide, sTagShow, sTagHide, sPidShow, sPidHide, sTidShow, sTidHide);
                pussForm.setHilight(sHlight1, sHlight2, sHlight3, sHlight4);
            }
        }

        /// <summary>
        /// A null or empty name is ignored, and a missing file only prints a message. lastCurId is
        /// set so that the first filter pass ends on the last line; the file is then read from the
        /// start, and the break list and the recent list are updated.
        /// </summary>
        public void OpenLogFile(string filename)
        {
            if (filename == null || filename.Length == 0)
                return;

            if (!File.Exists(filename))
            {
                this.pMain.printText(filename + " 파일이 존재하지 않습니다. - " + filename);
                return;
            }

            this.logFile = filename;
            lastCurId = ID_FILEOPEN_ITEM;
            ReloadLogFile(true);
            this.lvBreakList_Update();
            MRU_Add(filename);
        }

        /// <summary>
        /// With bClearList true, everything parsed before is dropped and the read position goes
        /// back to 0, so the whole file is read again. With false, only text appended since
        /// lastReadPosition is read, as when tailing or recording; if the focus sits on the last
        /// row, the view keeps following the end.
        /// </summary>
        public void ReloadLogFile(bool bClearList)
        {
            if (this.mLogFile.Length == 0)
                return;

            if (!IsRecording) Cursor.Current = Cursors.WaitCursor;

            if (bClearList) 
            {
                this.mPussArray.Clear();
                this.setTitle(this.mLogFileName);
                lastReadLine = 0;
                lastReadPosition = 0;
                lvList.VirtualListSize = 0;
            }
            else if (lvList.FocusedItem != null && lvList.FocusedItem.Index == lvList.Items.Count - 1)
            {
                lastCurId = ID_LAST_ITEM;
            }

            // Repaints are held back only while appending to an existing list.
            if (!bClearList)
                lvList.BeginUpdate();

            // The count is taken before reading because Log_ReadFromFile moves lastReadLine. A
            // value of 0 means nothing had been read, so the marks are loaded even while
            // recording.
            int backupLastReadLine = lastReadLine;

            if (this.Log_ReadFromFile(this.mLogFile))
            {
                // When not recording, or on the first read, bookmarks are reloaded; while
                // recording they are kept. Either way every line is filtered again.
                if (!IsRecording || backupLastReadLine == 0)
                {
                    this.LoadBookmarkNMemo();
                    this.RefilterLogFile();
                }
                else
                {
                    this.RefilterLogFile(true, backupLastReadLine);
                }
            }

            if (!bClearList)
                lvList.EndUpdate();

            if (!IsRecording) Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Guesses the log type box index from the bare file name and returns -1 when nothing fits.
        /// The order of the tests matters, and a name that starts with, for example, "radio."
        /// counts whatever its extension, so "radio.txt" gives 5.
        /// </summary>
        public int Log_InferenceLogTypeByName(string name)
        {
            int type = -1;
            // The "_mainsys.log" test below can never match, since "mainsys.log" already did.
            // -1 means unknown, and the selected type is then kept.
            if (name.EndsWith("mainsys.log"))
                type = 0;
            else if (name.StartsWith("main.") || name.EndsWith("main.log"))
                type = 1;
            else if (name.StartsWith("system.") || name.EndsWith("system.log"))
                type = 2;
            else if (name.StartsWith("kernel.") || name.EndsWith("kernel.log"))
                type = 3;
            else if (name.StartsWith("events.") || name.EndsWith("events.log"))
                type = 4;
            else if (name.StartsWith("radio.") || name.EndsWith("radio.log"))
                type = 5;
            else if (name.EndsWith("_mainsys.log"))
                type = 0;
            else if (name.EndsWith("_mainsysradevt.log"))
                type = 6;
            else if (name.EndsWith("_qsee.log"))
                type = 7;

            return type;
        }
       
        /// <summary>
        /// Appends parsed items for the text past lastReadPosition and returns true. It returns
        /// false for a missing file, no new bytes, or a read error. On success the list size is set
        /// to the total item count and lastReadLine moves to that count.
        /// </summary>
        private bool Log_ReadFromFile(string filename)
        {
            int tick = Environment.TickCount;
            if (!File.Exists(filename))
            {
                this.pMain.printText(filename + " 파일이 존재하지 않습니다.");
                return false;
            }

            int logtype = this.Log_InferenceLogTypeByName(this.mLogFileName);
            // The type is chosen from the name before any line is parsed, and only when it differs
            // from the current one, so a name that matches no pattern keeps the user's choice.
            if (logtype != -1 && tscbLogType.SelectedIndex != logtype) tscbLogType.SelectedIndex = logtype;
            
            Encoding enc = this.GetEncoding();

            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            FileStream fs = new FileStream(
                filename,
                FileMode.Open,
                FileAccess.Read,
                FileShare.ReadWrite);

            int cnt = 0;

            // Reset so that the parser's count covers this read only; it appears in the debug line
            // below.
            mLogParser._nCnt = 0;

            try
            {
                using (StreamReader sr = new StreamReader(fs, enc))
                {
                    this.pMain.StatusText = "Read file...";

                    sr.BaseStream.Seek(lastReadPosition, SeekOrigin.Begin);
                    ArrayList textList = new ArrayList();

                    // With nothing new past the saved position, the list and the counts are left
                    // as they are.
                    if (lastReadPosition >= sr.BaseStream.Length)
                    {
                        this.pMain.StatusDebug = "Log file unchanged.";
                        return false;
                    }

                    // All the new lines are read before any parsing starts.
                    while (sr.Peek() >= 0)
                    {
                        textList.Add(sr.ReadLine());
                    }

                    cnt = this.Length;
                    foreach (string str in textList)
                    {
                        // Blank lines are skipped and get no id, so ids count non-blank lines
                        // only: a file with lines "a", "" and "b" gives ids 1 and 2, and "b" is id
                        // 2 although it is the third line of the file.
                        if (str.Trim().Length > 0)
                        {
                            BnLogPussItem fur = this.Log_MFL_Parse(str);
                            // cnt starts at the current item count, so appended lines continue the
                            // numbering: 1000 items plus 3 new lines give ids 1001 to 1003.
                            fur.id = cnt + 1;
                            this.mPussArray.Add(fur);
                            cnt++;
                        }
                    }

                    // The next read seeks to this position, so text already parsed is not read
                    // twice.
                    lastReadPosition = sr.BaseStream.Position;
                }
            }
            catch (OutOfMemoryException ex)
            {
                this.pMain.printText("메모리가 모자랍니다.");
                System.Console.WriteLine(ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                this.pMain.printException(ex);
                return false;
            }

            {
                // readCnt is the number of items added by this read; going from 1000 items to 1025
                // gives 25.
                int readCnt = cnt - lastReadLine;
                lastReadLine = cnt;

                try
                {
                    // The list is sized to every item for now; the filter pass that follows sets
                    // it to the visible count.
                    lvList.VirtualListSize = cnt;
                }
                catch (Exception ex)
                {
                    this.pMain.printText(ex.Message);
                }

                this.pMain.StatusText = "Ready";
                // While recording, the timing goes to the status line instead of the debug output.
                if (this.IsRecording)
                {
                    this.pMain.StatusDebug = string.Format("[Read] {0} Lines / {1} msec",
                        readCnt,
                        Environment.TickCount - tick);
                }
                else
                {
                    this.pMain.printDebug(string.Format("[Read] {0} Lines [{2}] / {1} msec",
                        readCnt,
                        Environment.TickCount - tick,
                        this.mLogParser._nCnt));
                }

                fs.Close();
                return true;
            }
        }


        /// <summary>
        /// Continues filtering from startIndex without a reset: splitCnt 1 skips the reset of
        /// filterSplitIdx and filterTime, and mVisibleIndices is extended rather than cleared.
        /// </summary>
        private void Log_MakeFilteredListUpdated(int startIndex)
        {
            splitCnt = 1;
            filterSplitIdx = startIndex;
            Log_MakeFilteredList();
        }

        /// <summary>
        /// Runs CheckFilter over the items from filterSplitIdx on and appends the index of each
        /// visible one to mVisibleIndices, which therefore stays in ascending order. When not
        /// recording, a pass stops after FILTER_SPLIT items, saves where it stopped and starts
        /// timerDoFilter, whose tick runs the next chunk. Once splitCnt reaches MAX_SPLIT_CNT, the
        /// rest is done in one go. While recording, the whole range is done at once.
        /// </summary>
        private void Log_MakeFilteredList()
        {
            bool bFilterEnabled = false;
            bool bPartly = false;
            int tick = Environment.TickCount;
            bFilterEnabled = this.Log_MFL_GetFilterEnabled();

            // splitCnt 0 marks a fresh pass: start at the first item and reset the timing total.
            if (splitCnt == 0)
            {
                filterSplitIdx = 0;
                filterTime = 0;
                this.pMain.StatusText = "loading...";
            }

            int cnt = 0;
            int tempLength = this.Length;
            for (cnt = filterSplitIdx; cnt < tempLength; cnt++)
            {
                BnLogPussItem fur = this[cnt];
                // The break comes before item cnt is checked, and filterSplitIdx is set to cnt, so
                // the next chunk starts with that same item and no item is skipped or counted
                // twice.
                if (!IsRecording && splitCnt < MAX_SPLIT_CNT && cnt - filterSplitIdx == FILTER_SPLIT)
                {
                    bPartly = true;
                    filterSplitIdx = cnt;
                    timerDoFilter.Start();
                    break;
                }

                bool bVisible = true;
                // With no filter active, every item is visible and CheckFilter is not called.
                if (bFilterEnabled)
                {
                    bVisible = this.CheckFilter(fur);
                }

                if (bVisible)
                {
                    mVisibleIndices.Add(cnt);
                }

                // The flag is stored on the item; BookmarkGo reads it to skip hidden bookmarks.
                fur.visible = bVisible;
            }

            // filterTime adds up the time of every chunk in the pass.
            filterTime += Environment.TickCount - tick;

            // After a partial chunk the list size is left alone; it is set only once the pass
            // reaches the end.
            if (bPartly)
                filterCnt = this.lvListItemsCount();
            else
            {
                try
                {
                    lvList.VirtualListSize = mVisibleIndices.Count;
                }
                catch (Exception ex)
                {
                    this.pMain.printText(ex.Message);
                }
                this.pMain.StatusText = lvListItemsCount() + " items.";
            }

            // When not recording, a debug line is printed after the first chunk and again when the
            // pass completes.
            if (!IsRecording)
            {
                if (splitCnt == 0 || !bPartly)
                {
                    this.pMain.printDebug("[FILTER] filter[" + (splitCnt + 1) + "]: " + filterTime + " msec");
                }
            }
        }

        /// <summary>
        /// 일정량의 로그까지가 필터 및 리스트에 출력되었는 지 확인.
        /// 로그가 많을 경우(아래)에 일정량씩 끊어서 처리하게 하고,
        /// 그 사이에 프로그램이 고까워지는(?) 것을 방지하는 역할.
        /// </summary>
        private void timerDoFilter_Tick(object sender, EventArgs e)
        {
            // The timer stops itself before running the next chunk, so only Log_MakeFilteredList
            // starting it again schedules another one. restoreLastIndex runs after every chunk, as
            // it does after the first.
            Cursor.Current = Cursors.AppStarting;
            timerDoFilter.Stop();
            splitCnt++;
            Log_MakeFilteredList();
            restoreLastIndex();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A filter counts as active when only bookmarks are shown, when any filter text is set, or
        /// when any priority box is unchecked. Highlight text does not count.
        /// </summary>
        private bool Log_MFL_GetFilterEnabled()
        {
            bool enabled = false;
            if (this.bShowBookmarkOnly)
            {
                enabled = true;
            }
            else if (sWordShow.Length > 0 || sWordHide.Length > 0
                    || sTagShow.Length > 0 || sTagHide.Length > 0
                    || sPidShow.Length > 0 || sPidHide.Length > 0
                    || sTidShow.Length > 0 || sTidHide.Length > 0)
            {
                enabled = true;
            }
            else if (!checkPriF.Checked || !checkPriE.Checked || !checkPriW.Checked || !checkPriI.Checked || !checkPriD.Checked || !checkPriV.Checked)
            {
                enabled = true;
            }
            return enabled;
        }

        /// <summary>
        /// Parsing is left to BnLogParser; the caller sets the id and, for help text, the priority.
        /// </summary>
        public BnLogPussItem Log_MFL_Parse(string strLine)
        {
            return this.mLogParser.Log_ParseLine(strLine);
        }

        /// <summary>
        /// The checks run in this order: bookmark-only mode, priority, pid/tid, message words, tag
        /// words; the first one that hides the line ends the test. In bookmark-only mode a line is
        /// shown if it has a bookmark or a memo, and every other filter is ignored.
        /// </summary>
        private bool CheckFilter(BnLogPussItem fur)
        {
            bool visible = false;
            if (this.bShowBookmarkOnly)
            {
                return this.mBookmarks.Contains(fur.id.ToString()) || this.mMemos.Contains(fur.id.ToString());
            }

            // Priorities are checked only when some box is unchecked; then a line whose priority
            // is not one of F, E, W, I, D or V is hidden.
            if (!checkPriF.Checked || !checkPriE.Checked || !checkPriW.Checked || !checkPriI.Checked || !checkPriD.Checked || !checkPriV.Checked)
            {
                switch (fur.pri)
                {
                    case "F":
                        visible = this.checkPriF.Checked;
                        break;
                    case "E":
                        visible = this.checkPriE.Checked;
                        break;
                    case "W":
                        visible = this.checkPriW.Checked;
                        break;
                    case "I":
                        visible = this.checkPriI.Checked;
                        break;
                    case "D":
                        visible = this.checkPriD.Checked;
                        break;
                    case "V":
                        visible = this.checkPriV.Checked;
                        break;
                    default:
                        visible = false;
                        break;
                }
            }
            else
            {
                visible = true;
            }

            if (visible)
                visible = WeighUpPidTidFilter(fur.pid, fur.tid);

            // The case check boxes are passed negated; the last argument tells the message check
            // from the tag check.
            if (visible)
                visible = WeighUpMsgFilter(fur.msg, slWordShow, slWordHide, !this.checkWordCase.Checked, false);

            if (visible)
                visible = WeighUpMsgFilter(fur.tag, slTagShow, slTagHide, !this.checkTagCase.Checked, true);

            return visible;
        }

        /// <summary>
        /// The hide lists come first: a pid or tid equal to a trimmed entry hides the line. Then
        /// each show list that is set requires a match: with slPidShow {"12", " 34"}, pid "34"
        /// stays and pid "56" is hidden. Whether a list applies depends on its string being
        /// non-empty, not on the array. Matching is exact text equality.
        /// </summary>
        private bool WeighUpPidTidFilter(string sPid, string sTid)
        {
            bool visible = true;
            string[] sl;

            if (this.sPidHide.Length > 0)
            {
                sl = slPidHide;
                visible = true;
                foreach (string s in sl)
                {
                    string t = s.Trim();
                    if (t.Length == 0)
                        continue;

                    if (visible && sPid == t)
                    {
                        visible = false;
                        break;
                    }
                }
            }

            if (visible && this.sTidHide.Length > 0)
            {
                sl = slTidHide;
                visible = true;
                foreach (string s in sl)
                {
                    string t = s.Trim();
                    if (t.Length == 0)
                        continue;

                    if (visible && sTid == t)
                    {
                        visible = false;
                        break;
                    }
                }
            }

            if (!visible)
                return false;

            visible = true;
            if (this.sPidShow.Length > 0)
            {
                sl = slPidShow;
                visible = false;
                foreach (string s in sl)
                {
                    string t = s.Trim();
                    if (t.Length == 0)
                        continue;

                    if (sPid == t)
                    {
                        visible = true;
                        break;
                    }
                }
            }

            if (visible && this.sTidShow.Length > 0)
            {
                sl = slTidShow;
                visible = false;
                foreach (string s in sl)
                {
                    string t = s.Trim();
                    if (t.Length == 0)
                        continue;

                    if (sTid == t)
                    {
                        visible = true;
                        break;
                    }
                }
            }
            return visible;
        }

        /// <summary>
        /// Returns true when at least one entry is non-empty; an empty array, or one holding only
        /// empty strings, gives false. Entries are not trimmed here, so " " counts.
        /// </summary>
        private bool isValidFilter(string[] filterList)
        {
            int thisLoop = 0, totalLoop = 0;
            totalLoop = filterList.Length;
            for (thisLoop = 0; thisLoop < totalLoop; thisLoop++)
            {
                if (filterList[thisLoop].Length > 0)
                    return true;
            }

            return false;
        }

        #region Bookmark, memo and break list

        /// <summary>
        /// Bookmarks and memos of a log are kept beside it in a file named after it plus this.
        /// </summary>
        private const string BMARK_EXT = ".bmk";

        /// <summary>
        /// Both wrappers go through BookmarkGo, which moves only to bookmarks whose lines are
        /// currently visible.
        /// </summary>
        public void BookmarkGoNext()
        {
            BookmarkGo(true);
        }

        public void BookmarkGoPrev()
        {
            BookmarkGo(false);
        }

        /// <summary>
        /// Goes to the nearest visible bookmark after (or before) the focused line.
        /// </summary>
        private void BookmarkGo(bool bNext)
        {
            // With no focus, next starts before id 1 and previous starts after the last id. The
            // keys come in no set order, so the loop keeps the closest id: bookmarks 5, 12 and 30
            // with 12 focused give 30 for next and 5 for previous. When nothing matches, the view
            // stays where it is.
            int cur = (FocusedItem != null) ? FocusedItem.id : (bNext ? 0 : int.MaxValue);
            int target = -1;
            foreach (string sId in mBookmarks.Keys)
            {
                BnLogPussItem puss = this[sId];
                if (puss == null || !puss.visible) continue;
                if (bNext ? (puss.id > cur && (target == -1 || puss.id < target)) : (puss.id < cur && puss.id > target))
                    target = puss.id;
            }
            if (target != -1) gotoIdNearBy(target);
        }

        /// <summary>
        /// Clears bookmarks only; memos stay, and the saved file is rewritten.
        /// </summary>
        public void BookmarkClearAll()
        {
            mBookmarks.Clear();
            SaveBookmarkNMemo();
        }

        /// <summary>
        /// Saves the marks of this log and shows them in the break list, the list and the mark bar.
        /// </summary>
        public void SaveBookmarkNMemo()
        {
            // The order is: save to the log's mark file, rebuild the break list, drop myCache so
            // virtual rows are built again, repaint the list, then redraw the mark bar.
            SaveBookmarkNMemo(mLogFile, 0);
            lvBreakList_Update();
            myCache = null;
            lvList.Invalidate();
            gummyHairReDraw();
        }

        /// <summary>
        /// Writes the marks for the log file; ids up to idOffset are left out and the rest are
        /// moved down by it, e.g. a log cropped from line 101 gets line 150's mark as line 50.
        /// One line per mark: "B id" or "M id memo", tab separated.
        /// </summary>
        public void SaveBookmarkNMemo(string file, int idOffset)
        {
            // Without a file name nothing is written.
            if (file == null || file.Length == 0) return;

            ArrayList lines = new ArrayList();
            // Keys are id strings, so the lines come out in Hashtable order rather than by id.
            foreach (string sId in mBookmarks.Keys)
                if (int.Parse(sId) > idOffset) lines.Add("B\t" + (int.Parse(sId) - idOffset));
            foreach (string sId in mMemos.Keys)
                if (int.Parse(sId) > idOffset) lines.Add("M\t" + (int.Parse(sId) - idOffset) + "\t" + mMemos[sId]);

            try
            {
                // With no marks left, the mark file is deleted instead of being kept empty. Any
                // I/O error is reported rather than thrown.
                if (lines.Count == 0)
                    File.Delete(file + BMARK_EXT);
                else
                    File.WriteAllLines(file + BMARK_EXT, (string[])lines.ToArray(typeof(string)));
            }
            catch (Exception ex)
            {
                pMain.printException(ex);
            }
        }

        /// <summary>
        /// Reads the marks saved beside the log; marks of lines the log no longer has are dropped.
        /// </summary>
        private void LoadBookmarkNMemo()
        {
            // Existing marks are dropped first, so a missing mark file leaves none.
            mBookmarks.Clear();
            mMemos.Clear();
            if (!File.Exists(mLogFile + BMARK_EXT)) return;

            foreach (string line in File.ReadAllLines(mLogFile + BMARK_EXT))
            {
                // The line is split into at most three parts, so a memo may itself contain tabs.
                string[] sl = line.Split(new char[] { '\t' }, 3);
                // Skips short lines and ids this log does not have.
                if (sl.Length < 2 || this[sl[1]] == null) continue;

                // A bookmark's value is refreshed from the line's current message; a memo needs
                // its text part; other kinds of line are ignored.
                if (sl[0] == "B")
                    mBookmarks[sl[1]] = this[sl[1]].msg;
                else if (sl[0] == "M" && sl.Length == 3)
                    mMemos[sl[1]] = sl[2];
            }
        }

        /// <summary>
        /// Lists every bookmarked or memo line by line number; the image tells memo (0), bookmark
        /// (1) or both (2).
        /// </summary>
        private void lvBreakList_Update()
        {
            // Ids in both tables appear once, sorted as numbers, so 9 comes before 10.
            ArrayList ids = new ArrayList();
            foreach (string sId in mBookmarks.Keys)
                ids.Add(int.Parse(sId));
            foreach (string sId in mMemos.Keys)
                if (!mBookmarks.Contains(sId)) ids.Add(int.Parse(sId));
            ids.Sort();

            lvBreakList.BeginUpdate();
            lvBreakList.Items.Clear();
            foreach (int id in ids)
            {
                string sId = id.ToString();
                BnLogPussItem puss = this[sId];
                if (puss == null) continue;

                // Convert.ToString turns a missing memo into "".
                ListViewItem item = new ListViewItem(new string[] { sId, Convert.ToString(mMemos[sId]), puss.msg });
                item.ImageIndex = mMemos.Contains(sId) ? (mBookmarks.Contains(sId) ? 2 : 0) : 1;
                item.ToolTipText = puss.msg;
                lvBreakList.Items.Add(item);
            }
            lvBreakList.EndUpdate();
        }

        /// <summary>
        /// A width of -2 lets the message column fill the remaining width.
        /// </summary>
        private void lvBreakList_Resize(object sender, EventArgs e)
        {
            chBlMsg.Width = -2;
        }

        private void lvBreakList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvBreakList.SelectedItems.Count == 0) return;
            // Selecting a row jumps to its line number in the main list.
            gotoIdNearBy(int.Parse(lvBreakList.SelectedItems[0].Text));
        }

        /// <summary>
        /// The line column sorts as numbers, the others as text; a second click on the same column
        /// reverses the order.
        /// </summary>
        private void lvBreakList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            LvColumnSorter sorter = (e.Column == chBlLine.Index) ? (LvColumnSorter)lvwColumnSorterNum : lvwColumnSorter;
            // Clicking a different column starts it ascending, because the order flips only when
            // SortColumn already equals the clicked column and the order was ascending.
            sorter.Order = (sorter.SortColumn == e.Column && sorter.Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            sorter.SortColumn = e.Column;
            lvBreakList.ListViewItemSorter = sorter;
            lvBreakList.Sort();
        }

        /// <summary>
        /// Removes both the bookmark and the memo of the selected line.
        /// </summary>
        private void menuBreakListRemove_Click(object sender, EventArgs e)
        {
            if (lvBreakList.SelectedItems.Count == 0) return;
            string sId = lvBreakList.SelectedItems[0].Text;
            mBookmarks.Remove(sId);
            mMemos.Remove(sId);
            // Saving also refreshes the break list, the main list and the mark bar.
            SaveBookmarkNMemo();
        }

        private void menuBreakListRemoveAllBMark_Click(object sender, EventArgs e)
        {
            BookmarkClearAll();
        }

        private void menuBreakListRemoveAllMemo_Click(object sender, EventArgs e)
        {
            // Clears memos only; bookmarks stay.
            mMemos.Clear();
            SaveBookmarkNMemo();
        }

        /// <summary>
        /// The memo is the first column, so editing a row's label (F2) edits its memo; an empty
        /// memo removes it.
        /// </summary>
        private void lvList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit was cancelled, so nothing changes.
            if (e.Label == null) return;

            // The memo is keyed by the row's id text, not its row index, so it belongs to the line
            // even when filtering changes which rows are shown.
            string sId = lvList.Items[e.Item].SubItems[chId.Index].Text;
            // Text of only spaces counts as empty; anything else is stored as typed, without
            // trimming.
            if (e.Label.Trim().Length == 0)
                mMemos.Remove(sId);
            else
                mMemos[sId] = e.Label;
            SaveBookmarkNMemo();
        }

        private void checkShowBookmarks_CheckedChanged(object sender, EventArgs e)
        {
            // The flag makes Log_MFL_GetFilterEnabled report an active filter, so the refilter
            // shows marked lines only.
            bShowBookmarkOnly = checkShowBookmarks.Checked;
            RefilterLogFile();
        }

        private void tsbToggleBmark_Click(object sender, EventArgs e)
        {
            BookmarkToggle();
        }

        private void tsbBmarkPrev_Click(object sender, EventArgs e)
        {
            BookmarkGoPrev();
        }

        private void tsbBmarkNext_Click(object sender, EventArgs e)
        {
            BookmarkGoNext();
        }

        #endregion

        #region Mark bar (gummy hair)

        private void initGummyHair()
        {
            // Pen for the frame that marks the visible range; the bar's regions are then worked
            // out from the panel size.
            penBlack = new Pen(Color.Black);
            gummyHair_SetRegion();
        }

        /// <summary>
        /// rContent is the bar's height, standing for all visible rows from top to bottom.
        /// </summary>
        private void gummyHair_SetRegion()
        {
            // Inset by 4 pixels on each side, and taken from the panel size at the time of the
            // call.
            rContent = new Rectangle(4, 0, pnGummyHair.Width - 8, pnGummyHair.Height - 1);
        }

        /// <summary>
        /// rScroll frames the part of the list that is on screen.
        /// </summary>
        private void gummyHairReDraw()
        {
            // Example frame: 1000 rows, a bar 200 high, top row 500 and 50 rows a page give Y 100
            // and height 10. With no rows the frame covers the whole bar. Errors go only to the
            // console.
            int count = lvListItemsCount();
            rScroll = rContent;
            try
            {
                if (count > 0 && lvList.TopItem != null)
                {
                    // Rows per page come from the client height divided by one row's height, with
                    // the divisor at least 1.
                    int page = lvList.ClientSize.Height / Math.Max(1, lvList.TopItem.Bounds.Height);
                    rScroll.Y = gummyHair_RowToY(lvList.TopItem.Index, count);
                    // The frame is at least 2 pixels tall, so it stays visible even for a very
                    // long list.
                    rScroll.Height = Math.Max(2, gummyHair_RowToY(Math.Min(count, lvList.TopItem.Index + page), count) - rScroll.Y);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            pnGummyHair.Invalidate();
        }

        /// <summary>
        /// Scales a visible row to a bar height using long math, so row times height cannot
        /// overflow an int: row 500 of 1000 in a bar 200 high gives rContent.Y + 100. count must
        /// not be 0.
        /// </summary>
        private int gummyHair_RowToY(int row, int count)
        {
            return rContent.Y + (int)((long)row * rContent.Height / count);
        }

        /// <summary>
        /// Y of a line's mark; a line hidden by the filter is marked at the next visible row.
        /// </summary>
        private int gummyHair_IdToY(string sId, int count)
        {
            // mVisibleIndices is ascending, so a binary search works: with visible indices [0, 4,
            // 9], id 6 (index 5) is not found, and the complement of the result gives row 2. A
            // line past the last visible one is clamped to the last row.
            int row = mVisibleIndices.BinarySearch(int.Parse(sId) - 1);
            if (row < 0) row = ~row;
            return gummyHair_RowToY(Math.Min(row, count - 1), count);
        }

        /// <summary>
        /// Memos are drawn red and bookmarks blue over a white bar.
        /// </summary>
        private void pnGummyHair_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int count = lvListItemsCount();

            // Memos are drawn before bookmarks, so a line with both shows blue; each mark is 2
            // pixels tall.
            g.FillRectangle(brshWhite, rContent);
            if (count > 0)
            {
                foreach (string sId in mMemos.Keys)
                    g.FillRectangle(brshRed, rContent.X, gummyHair_IdToY(sId, count), rContent.Width, 2);
                foreach (string sId in mBookmarks.Keys)
                    g.FillRectangle(brshBlue, rContent.X, gummyHair_IdToY(sId, count), rContent.Width, 2);
            }
            g.DrawRectangle(penBlack, rScroll);
        }

        /// <summary>
        /// Shows the row at the bar's y in the list.
        /// </summary>
        private void gummyHair_GoTo(int y)
        {
            // The inverse of gummyHair_RowToY: y 100 on a bar 200 high with 1000 rows gives row
            // 500, and a point above the bar gives row 0.
            int count = lvListItemsCount();
            if (count == 0 || rContent.Height <= 0) return;
            lvListEnsureVisible(Math.Max(0, (int)((long)(y - rContent.Y) * count / rContent.Height)));
        }

        private void pnGummyHair_MouseClick(object sender, MouseEventArgs e)
        {
            gummyHair_GoTo(e.Y);
        }

        /// <summary>
        /// Dragging on the bar scrolls the list; the timer follows the mouse at most once per tick.
        /// </summary>
        private void pnGummyHair_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) _bOnHairScroll = true;
        }

        private void pnGummyHair_MouseMove(object sender, MouseEventArgs e)
        {
            if (_bOnHairScroll && !timerHairScroll.Enabled) timerHairScroll.Start();
        }

        private void pnGummyHair_MouseUp(object sender, MouseEventArgs e)
        {
            _bOnHairScroll = false;
        }

        private void timerHairScroll_Tick(object sender, EventArgs e)
        {
            timerHairScroll.Stop();
            // The mouse position is read when the tick fires, so the jump follows where the
            // pointer is at that moment.
            if (_bOnHairScroll) gummyHair_GoTo(pnGummyHair.PointToClient(Control.MousePosition).Y);
        }

        #endregion

        #region Search, go to, crop, time sync

        /// <summary>
        /// Asks for the text to find (a regular expression, any case) and finds the next line.
        /// </summary>
        public void Search_ShowForm()
        {
            // The last pattern is offered again. Cancel or empty input keeps the current search,
            // and an invalid pattern prints its message and also keeps the current one.
            SimpleInputForm2 iForm = new SimpleInputForm2();
            iForm.Text = "Search";
            iForm.label1.Text = "Text to find (regular expression)";
            iForm.btnBrowse.Visible = false;
            if (search_rg != null) iForm.tbName.Text = search_rg.ToString();
            iForm.ShowDialog();
            if (!iForm.bIsOK || iForm.TextMsg.Length == 0) return;

            try
            {
                // Case is ignored whatever the case boxes say.
                search_rg = new Regex(iForm.TextMsg, RegexOptions.IgnoreCase);
            }
            catch (ArgumentException ex)
            {
                pMain.printText(ex.Message);
                return;
            }
            Search_FindNext();
        }

        public void Search_FindNext()
        {
            Search_Find(1);
        }

        public void Search_FindPrev()
        {
            Search_Find(-1);
        }

        /// <summary>
        /// Walks the visible rows from the focused one in the given direction to the next line that
        /// matches; with no search yet, asks for one.
        /// </summary>
        private void Search_Find(int step)
        {
            if (search_rg == null)
            {
                Search_ShowForm();
                return;
            }

            int count = lvListItemsCount();
            // Without a focus, a forward search starts before the first row and a backward one
            // after the last. The search does not wrap; only visible rows are searched, through
            // mVisibleIndices, and each item's original text is matched.
            int row = (lvList.FocusedItem != null) ? lvList.FocusedItem.Index : (step > 0 ? -1 : count);
            for (int i = row + step; i >= 0 && i < count; i += step)
            {
                if (search_rg.IsMatch(this[(int)mVisibleIndices[i]].orgStr))
                {
                    lvListEnsureVisible(i);
                    return;
                }
            }
            pMain.StatusText = "Not found : " + search_rg;
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            Search_ShowForm();
        }

        private void tsbSearchPrev_Click(object sender, EventArgs e)
        {
            Search_FindPrev();
        }

        private void tsbSearchNext_Click(object sender, EventArgs e)
        {
            Search_FindNext();
        }

        /// <summary>
        /// Asks for a line number or a time ("MM-dd HH:mm:ss.fff", seconds and milliseconds may be
        /// left out) and goes there.
        /// </summary>
        public void tsbGoto_Click(object sender, EventArgs e)
        {
            // A whole number is taken as an id; otherwise the text is tried against the three time
            // formats, and anything else is ignored. The box starts with the focused line's id.
            SimpleInputForm2 iForm = new SimpleInputForm2();
            iForm.Text = "Go to";
            iForm.label1.Text = "Line number or time (MM-dd HH:mm:ss.fff)";
            iForm.btnBrowse.Visible = false;
            if (FocusedItem != null) iForm.tbName.Text = FocusedItem.id.ToString();
            iForm.ShowDialog();
            if (!iForm.bIsOK) return;

            int id;
            DateTime dt;
            string s = iForm.TextMsg.Trim();
            if (int.TryParse(s, out id))
                gotoIdNearBy(id);
            else if (DateTime.TryParseExact(s, new string[] { "MM-dd HH:mm:ss.fff", "MM-dd HH:mm:ss", "MM-dd HH:mm" },
                    null, DateTimeStyles.AssumeLocal, out dt))
                gotoIdNearBy(dt);
        }

        /// <summary>
        /// Keeps the lines from the first to the last selected one as a new log beside this one,
        /// with their marks, and opens it.
        /// </summary>
        public void tsbLogCrop_Click(object sender, EventArgs e)
        {
            if (mLogFile.Length == 0 || lvList.SelectedIndices.Count == 0) return;

            int first = int.Parse(lvList.Items[lvList.SelectedIndices[0]].SubItems[chId.Index].Text);
            int last = int.Parse(lvList.Items[lvList.SelectedIndices[lvList.SelectedIndices.Count - 1]].SubItems[chId.Index].Text);
            string fn = Path.Combine(Path.GetDirectoryName(mLogFile), string.Format("crop{0}-{1}_{2}", first, last, mLogFileName));

            SaveLogFile(mPussArray.GetRange(getPussItemIndex(first), last - first + 1), fn);
            // The offset first - 1 renumbers the marks to the new file's ids, and marks before
            // first drop out. Marks after last are written too; LoadBookmarkNMemo drops them when
            // the new log is read, since it has no such ids.
            SaveBookmarkNMemo(fn, first - 1);
            // The crop opens in a new viewer that gets this viewer's filters.
            OpenLogFiles(new string[] { fn });
        }

        /// <summary>
        /// Brings every other open log viewer to the time of the focused line.
        /// </summary>
        private void tsbTimeSync_Click(object sender, EventArgs e)
        {
            DateTime dt;
            // The focused line's date and time must parse as "MM-dd HH:mm:ss.fff", or nothing
            // happens. Only the other log viewers among the main window's children are moved.
            BnLogPussItem puss = FocusedItem;
            if (puss == null || !DateTime.TryParseExact(puss.date + " " + puss.time, "MM-dd HH:mm:ss.fff",
                    null, DateTimeStyles.AssumeLocal, out dt))
                return;

            foreach (Form f in pMain.MdiChildren)
            {
                if (f != this && f is BnLogPussForm)
                    (f as BnLogPussForm).gotoIdNearBy(dt);
            }
        }

        /// <summary>
        /// Checked: the filter words are set aside so the focused line is seen among all its
        /// neighbours; unchecked: the words in the boxes apply again.
        /// </summary>
        private void tsbAround_Click(object sender, EventArgs e)
        {
            if (tsbAround.Checked)
            {
                // The pid and tid arrays are not reset, but WeighUpPidTidFilter checks the strings
                // first, so emptying the strings turns those filters off.
                sWordShow = sWordHide = sTagShow = sTagHide = sPidShow = sPidHide = sTidShow = sTidHide = "";
                slWordShow = slWordHide = slTagShow = slTagHide = new string[] { "" };
            }
            else
            {
                // Rebuilds the filter text from the boxes.
                updateFilterKeyWords();
            }
            RefilterLogFile();
        }

        #endregion
    }
}
