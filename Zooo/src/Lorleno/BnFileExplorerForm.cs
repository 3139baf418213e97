/*
 * Browses a device's file system over adb in a folder tree and a file list, and runs file
 * operations on it. Each listing goes through ExecueteADB, which adds the selected device serial.
 * GetAdbFiles then parses the `ls -al` output line by line into _FileInfo records, and
 * ReloadCurrentFolder passes those records to UpdateTreeView and UpdateFileView. curPath is the
 * state every action shares for building device paths; ReloadCurrentFolder keeps it ending in "/"
 * (or exactly "/"), so callers can append a name directly. Delete, rename, new folder, pull, push
 * and cat build shell or adb commands from curPath and the selected rows, then reload the folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// One parsed line of the device listing. Every field holds the raw text captured by the
    /// matching pattern, and fields that pattern lacks stay empty. type is only ever "Directory",
    /// "c_device", "Pipe" or "Symbol link", and is null for everything else, including regular
    /// files.
    /// </summary>
    class _FileInfo
    {
        public string filename;
        public string size;
        public string datetime;
        public string type;
        public string permission;
        public string uid;
        public string gid;
        public string cnt;
    }

    public partial class BnFileExplorerForm : Form, ILorlenoChild
    {
        /// <summary>
        /// Parent window that supplies the device name, the temp folder and the log output. The
        /// constructor requires it to be an MDIParent.
        /// </summary>
        MDIParent pMain = null;
        /// <summary>
        /// Registry key used only for the last pull destination; the other settings go through
        /// DreamyUtils.Reg.SettingValue_GET/SET.
        /// </summary>
        Microsoft.Win32.RegistryKey regKey;

        /// <summary>
        /// The cast throws if pForm is not an MDIParent. fileList is created once here and reused
        /// by ReloadCurrentFolder; GetAdbFiles clears it before each listing.
        /// </summary>
        public BnFileExplorerForm(Form pForm)
        {
            pMain = (MDIParent)pForm;
            InitializeComponent();
            fileList = new ArrayList();
            regKey = DreamyUtils.Reg.GetRegistryKey();
        }

        ShellLib mShellLib = null;
        /// <summary>
        /// Device serial passed with -s; an empty value means no -s is added, so adb picks its
        /// default device.
        /// </summary>
        String curDevice = "";

        /// <summary>
        /// Tree node for "/", added in Load; UpdateTreeView walks every path from here.
        /// </summary>
        TreeNode rootNode;
        /// <summary>
        /// Device folder currently shown. After ReloadCurrentFolder it ends in "/" (or is "/"),
        /// which the commands below rely on when they append an item name.
        /// </summary>
        String curPath = "";

        /// <summary>
        /// The folder is not listed here. The path box is only refilled with the last saved path,
        /// and the list view shows help text until the user presses Go, Enter, the root button or
        /// CONNECT. FORM_NAME is captured before setCurrentDevice runs, so the device suffix is
        /// added to the designer's title.
        /// </summary>
        private void BnFileExplorerForm_Load(object sender, EventArgs e)
        {
            mShellLib = ShellLib.GetInstance();
            FORM_NAME = this.Text;

            if (pMain.deviceName.Length > 0)
            {
                setCurrentDevice(pMain.deviceName);
            }

            rootNode = tvFolders.Nodes.Add("/");
            tbPath.Text = DreamyUtils.Reg.SettingValue_GET("SetFE_LastPath", "/");
            checkFastMode.Checked = Boolean.Parse(DreamyUtils.Reg.SettingValue_GET("SetFE_FastMode", Boolean.TrueString));
            loadHelpText();
            loadEnglishControl();
        }

        /// <summary>
        /// Fills the list view with one single-column row per help line. These rows have fewer than
        /// 3 subitems, which is how the delete, pull and double-click handlers tell them apart from
        /// file rows.
        /// </summary>
        public void loadHelpText() 
        {
            String str = Lorleno.Properties.Resources.help_fileexplorer;
            String[] arr_help = str.Split('\n');
            if (!DreamyUtils.Str.IsKoreanSystem()) 
            {
                str = Lorleno.Properties.Resources.help_fileexplorer_en;
                arr_help = str.Split('\n');
            }

            lvFiles.Items.Clear();
            foreach (String help_str in arr_help)
            {
                lvFiles.Items.Add(help_str);
            }
        }

        /// <summary>
        /// Replaces the designer's Korean captions on non-Korean systems; on Korean systems nothing
        /// changes.
        /// </summary>
        public void loadEnglishControl() 
        {
            if (DreamyUtils.Str.IsKoreanSystem())
                return;

            tsbGoUp.Text = "Up";
            tsbDelete.Text = menuDelete.Text = "Delete";
            tsbNewFolder.Text = menuNewDirectory.Text = "New Folder";
            tsbRename.Text = menuRename.Text = "Rename";
            menuPullFiles.Text = "Save to PC";
            menuRefresh.Text = "Refresh";
            tsbPreview.Text = menuPreview.Text = "Preview";
            tsbCatFile.Text = menuCatFile.Text = "Cat file";
        }

        /// <summary>
        /// For a device named X the title becomes "File Explorer [X]". An empty name leaves the
        /// plain title and clears curDevice, so later commands omit -s.
        /// </summary>
        public void setCurrentDevice(String devName)
        {
            String strConCat = "";
            if(devName.Length > 0)
            {
                strConCat = String.Format(" [{0}]", devName);
            }

            setTitle(FORM_NAME + strConCat);
            curDevice = devName;
        }

        String FORM_NAME = "";
        /// <summary>
        /// When the form is hosted in a tab, Tag holds that TabPage, and the tab caption mirrors
        /// the title with a close marker appended.
        /// </summary>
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
            return 3;
        }

        /// <summary>
        /// Lists each child of the node being expanded, so that each child's own subfolders appear
        /// beneath it. The root is skipped. FullPath joins with a backslash: "/" plus "sdcard"
        /// gives "/\sdcard", which the two replacements turn into "/sdcard". With Fast Mode on,
        /// UpdateTreView_SubFolder returns at once, so no adb calls are made.
        /// </summary>
        private void tvFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode tn = e.Node;
            String path_Node = "";
            
            if (tn.Text == "/") { return; }

            foreach (TreeNode tnChild in tn.Nodes)
            {
                path_Node = tnChild.FullPath;
                path_Node = path_Node.Replace("\\", "/").Replace("//", "/");
                UpdateTreView_SubFolder(path_Node);
            }
        }

        /// <summary>
        /// Pattern for listings without a link-count column: mode, owner, group, size, timestamp,
        /// name. The patterns are not anchored and are tried in the order rg, rg2, rg3, rg_else;
        /// the first one that succeeds supplies the fields.
        /// </summary>
        String exp = @"(?<mode>[a-z-]{10})\s+(?<uid>[\w.]+)\s+(?<gid>[\w.]+)\s+(?<size>[\d ]*)\s+(?<date>\d{4}-\d{2}-\d{2} \d{2}:\d{2})\s+(?<filename>.*)";
        /// <summary>
        /// For device entries, where the size column is replaced by two numbers separated by a
        /// comma. These land in dev_g and dev_i, which nothing reads, so size stays empty.
        /// </summary>
        String exp2 = @"(?<mode>[a-z-]{10})\s+(?<uid>[\w.]+)\s+(?<gid>[\w.]+)\s+(?<dev_g>[\d ]*),\s+(?<dev_i>[\d ]*)\s+(?<date>\d{4}-\d{2}-\d{2} \d{2}:\d{2})\s+(?<filename>.*)";
        /// <summary>
        /// For listings that carry a link count between mode and owner; only this pattern fills
        /// cnt.
        /// </summary>
        String exp3 = @"(?<mode>[a-z-]{10})\s+(?<cnt>[\d]*)\s+(?<uid>[\w.]+)\s+(?<gid>[\w.]+)\s+(?<size>[\d ]*)\s+(?<date>\d{4}-\d{2}-\d{2} \d{2}:\d{2})\s+(?<filename>.*)";
        /// <summary>
        /// Matches any line. A line none of the other patterns accept becomes an entry whose name
        /// is the whole line and whose other fields are empty.
        /// </summary>
        String exp_else = @"(?<filename>.*)";

        /// <summary>
        /// Built lazily on the first GetAdbFiles call and reused afterwards.
        /// </summary>
        Regex rg = null;
        Regex rg2 = null;
        Regex rg3 = null;
        Regex rg_else = null;

        /// <summary>
        /// Turns the node path into a device folder path. The root stays "/", and
        /// "/\sdcard\Download" becomes "/sdcard/Download/".
        /// </summary>
        private void tvFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            String path = tn.FullPath;
            if (path != "/")
            {
                path = path.Replace("\\", "/").Replace("//", "/") + "/";
            }

            curPath = path;
            ReloadCurrentFolder(true);
        }

        /// <summary>
        /// Only rows with at least three subitems are file rows. A folder or link is entered by
        /// appending its name to curPath and reusing the Go path; any other row is previewed.
        /// </summary>
        private void lvFiles_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem item = lvFiles.FocusedItem;
            if (item == null || item.SubItems.Count < 3) { return; }

            String type = item.SubItems[2].Text;
            if (type == "Directory" || type == "Symbol link")
            {
                if (!curPath.EndsWith("/")) { curPath += "/"; }
                curPath += item.Text + "/";
                tbPath.Text = curPath;
                btnGo_Click(null, null);
                return;
            }

            tsbPreview_Click(sender, e);
        }

        /// <summary>
        /// Takes the typed path as it is; ReloadCurrentFolder adds the trailing slash.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            curPath = tbPath.Text;
            ReloadCurrentFolder(true);
        }

        /// <summary>
        /// Listing of curPath, shared by ReloadCurrentFolder and the two view updaters.
        /// </summary>
        ArrayList fileList;

        /// <summary>
        /// When bListSubDir is true, every subfolder in the result is also listed, so the tree
        /// shows one more level. Refresh actions pass false to avoid those extra adb calls.
        /// </summary>
        private void ReloadCurrentFolder(bool bListSubDir)
        {
            if (tbPath.Text != curPath) { tbPath.Text = curPath; }
            // For example, "/sdcard" becomes "/sdcard/", so item names can be appended directly.
            if (curPath != "/" && (!curPath.EndsWith("/"))) { curPath += "/"; tbPath.Text = curPath; }

            // On failure the list shows the error, and the tree and the saved path stay as they
            // were.
            if (!GetAdbFiles(curPath, fileList))
            {
                lvFiles.Items.Clear();
                lvFiles.Items.Add(lastErrMsg);
                lvFiles.Items.Add("Try Again.");
                return;
            }

            UpdateTreeView(curPath, fileList, true);
            UpdateFileView(fileList);

            if (bListSubDir)
            {
                foreach (_FileInfo fi in fileList)
                {
                    if (fi.type == "Directory" || fi.type == "Symbol link")
                    {
                        // Has no effect in Fast Mode, since UpdateTreView_SubFolder returns before
                        // calling adb.
                        UpdateTreView_SubFolder(curPath + fi.filename + "/");
                    }
                }
            }

            // Saved only after a successful listing; Load restores it into the path box.
            DreamyUtils.Reg.SettingValue_SET("SetFE_LastPath", curPath);
        }

        /// <summary>
        /// Lists path and merges its subfolders into the tree without expanding it. A failed
        /// listing leaves the tree unchanged.
        /// </summary>
        private void UpdateTreView_SubFolder(String path)
        {
            ArrayList subFileList = new ArrayList();
            if (checkFastMode.Checked) { return; }

            if (GetAdbFiles(path, subFileList))
            {
                UpdateTreeView(path, subFileList, false);
            }            
        }

        /// <summary>
        /// Exact, case-sensitive match among direct children only; returns the first match or null.
        /// </summary>
        private TreeNode tvn_ContainsName(TreeNode node, String name)
        {
            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.Text == name) { return tn; }
            }

            return null;
        }

        /// <summary>
        /// Linear scan comparing names exactly; used to find tree nodes that no longer appear in a
        /// listing.
        /// </summary>
        private bool arr_ContainsName(ArrayList arrList, String name)
        {
            foreach (_FileInfo fi in arrList)
            {
                if (fi.filename == name) { return true; }
            }

            return false;
        }

        /// <summary>
        /// Brings the node for workingDir in line with a listing. "/sdcard/Download/" splits into
        /// "", "sdcard", "Download", "". Empty parts are skipped and each missing segment is
        /// created, so a typed path builds its chain of nodes even if none existed before.
        /// </summary>
        private void UpdateTreeView(String workingDir, ArrayList arrList, bool bExpand)
        {
            String[] arr;
            arr = workingDir.Split('/');
            TreeNode tn = null;
            int imgIdx = 0;

            tn = rootNode;

            if (workingDir != "/")
            {
                foreach (String s in arr)
                {
                    if (s.Length > 0)
                    {
                        TreeNode tnFind = null;
                        tnFind = tvn_ContainsName(tn, s);
                        if (tnFind == null)
                        {
                            tn = tn.Nodes.Add(s);
                        }
                        else
                        {
                            tn = tnFind;
                        }
                    }
                }
            }

            // Iterates over a copy because nodes are removed from tn.Nodes inside the loop.
            // Children missing from the listing are dropped, so deleted or renamed folders
            // disappear from the tree.
            foreach (TreeNode tnChild in new ArrayList(tn.Nodes))
            {
                if (tnChild.Text.Length > 0 && !arr_ContainsName(arrList, tnChild.Text))
                {
                    tn.Nodes.Remove(tnChild);
                }
            }

            // Only folders and links become nodes. Existing nodes are kept, so their expanded
            // subtrees survive a refresh. Image 1 is a folder and 2 a link, matching
            // imageListFolder.
            foreach (_FileInfo fi in arrList)
            {
                if (fi.type == "Directory" || fi.type == "Symbol link")
                {
                    if (tvn_ContainsName(tn, fi.filename) == null)
                    {
                        if (fi.type == "Directory") { imgIdx = 1; }
                        else if (fi.type == "Symbol link") { imgIdx = 2; }
                        else { imgIdx = 0; }
                        TreeNode tn2 = new TreeNode(fi.filename);
                        tn2.ImageIndex = imgIdx;
                        tn.Nodes.Add(tn2);
                    }
                }
            }

            if (bExpand) { tn.Expand(); }
        }

        /// <summary>
        /// Two passes put folders and links first, with each group keeping listing order. Only
        /// folder rows get the cnt column; other rows have seven columns.
        /// </summary>
        private void UpdateFileView(ArrayList arrList)
        {
            int imgIdx = 0;

            lvFiles.Items.Clear();
            foreach (_FileInfo fi in arrList)
            {
                if (fi.type == "Directory" || fi.type == "Symbol link")
                {
                    if (fi.type == "Directory") { imgIdx = 1; }
                    else if (fi.type == "Symbol link") { imgIdx = 2; }
                    else { imgIdx = 0; }
                    ListViewItem lvi = new ListViewItem(new String[] { fi.filename, fi.size, fi.type, fi.datetime, fi.permission, fi.uid, fi.gid, fi.cnt });
                    lvi.ImageIndex = imgIdx;
                    lvFiles.Items.Add(lvi);
                }
            }

            foreach (_FileInfo fi in arrList)
            {
                if (fi.type != "Directory" && fi.type != "Symbol link")
                {
                    ListViewItem lvi = new ListViewItem(new String[] { fi.filename, fi.size, fi.type, fi.datetime, fi.permission, fi.uid, fi.gid });
                    // Indexes follow imageListFiles: 3 for "c_device", 4 for "Pipe" or "Door", and
                    // 0 for anything else, including regular files whose type is null.
                    if (fi.type == "Directory") { lvi.ImageIndex = 1; }
                    else if (fi.type == "Symbol link") { lvi.ImageIndex = 2; }
                    else if (fi.type == "c_device") { lvi.ImageIndex = 3; }
                    else if (fi.type == "Pipe" || fi.type == "Door") { lvi.ImageIndex = 4; }
                    else { lvi.ImageIndex = 0; }
                    lvFiles.Items.Add(lvi);
                }
            }

            AutoSizeCols();
        }

        /// <summary>
        /// A width of -2 makes each column fit both its header and its widest content.
        /// </summary>
        private void AutoSizeCols() 
        {
            chPermission.Width = -2;
            chOwner.Width = -2;
            chGroup.Width = -2;
            chCnt.Width = -2;
        }

        /// <summary>
        /// Returns false only when adb reported an error. arrList is cleared first, so it is empty
        /// after a failure. A null or empty path lists "/".
        /// </summary>
        private bool GetAdbFiles(String path, ArrayList arrList) 
        {
            String result, err;
            result = err = "";

            if (path == null || path == "") { path = "/"; }

            arrList.Clear();

            // QuoteShellArg keeps a path with spaces or quotes as one argument on the device
            // shell.
            ExecueteADB("shell ls -al " + QuoteShellArg(path), out result, out err);
            if (err.Length > 0)
            {
                return false;
            }

            if (rg == null) { rg = new Regex(exp); }
            if (rg2 == null) { rg2 = new Regex(exp2); }
            if (rg3 == null) { rg3 = new Regex(exp3); }
            if (rg_else == null) { rg_else = new Regex(exp_else); }
            Match m = null;
            String[] arr = result.Split('\n');

            foreach (String str in arr)
            {
                m = null;
                _FileInfo fi = null;

                // Blank lines, including the empty piece after a trailing newline, are skipped.
                if (str.Trim().Length == 0) { continue; }

                try
                {
                    m = rg.Match(str);
                    if (!m.Success) { m = rg2.Match(str); }
                    if (!m.Success) { m = rg3.Match(str); }
                    if (!m.Success) { m = rg_else.Match(str); }
                    if (m.Success)
                    {
                        fi = new _FileInfo();
                        String retStr = m.Groups["filename"].Value;
                        // Takes the name's bytes in the system default encoding and reads them
                        // back as UTF-8 text, then trims the result.
                        fi.filename = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(retStr)).Trim();
                        fi.datetime = m.Groups["date"].Value.Trim();
                        fi.permission = m.Groups["mode"].Value.Trim();
                        fi.uid = m.Groups["uid"].Value.Trim();
                        fi.gid = m.Groups["gid"].Value.Trim();
                        fi.size = m.Groups["size"].Value.Trim();
                        fi.cnt = m.Groups["cnt"].Value.Trim();

                        // The first mode character picks the type: 'd', 'c' or 'p'. Others, such
                        // as '-', leave it null. Lines matched only by rg_else have an empty mode
                        // and no type.
                        if(fi.permission.Length > 0)
                        {
                            char type = fi.permission[0];
                            if(type == 'd') { fi.type = "Directory"; }
                            else if (type == 'c') { fi.type = "c_device"; }
                            else if (type == 'p') { fi.type = "Pipe"; }
                        }

                        // A name containing "->" is a link followed by its target. In "etc ->
                        // /system/etc" the "->" is at index 4, so the name becomes characters 0 to
                        // 2, "etc".
                        if (fi.filename.IndexOf("->") >= 0)
                        {
                            fi.filename = fi.filename.Substring(0, fi.filename.IndexOf("->") - 1).Trim();
                            fi.type = "Symbol link";
                        }
                    }
                    else
                    {
                        printText("Cannot parse : " + str);
                    }
                }
                catch (Exception ex)
                {
                    // A line that throws is reported to the log, and parsing continues with the
                    // next line.
                    printText(ex.Message);
                }

                // The current and parent directory entries are dropped, so they never appear in
                // the tree or the list.
                if (fi != null && fi.filename != "." && fi.filename != "..")
                {
                    arrList.Add(fi);
                }
            }

            return true;
        }

        /// <summary>
        /// Error text from the latest ExecueteADB call. It is cleared at the start of each call and
        /// shown in the list when a folder listing fails.
        /// </summary>
        String lastErrMsg = "";

        /// <summary>
        /// First wraps s in single quotes for the device shell, turning each ' into '\'' (close,
        /// escaped quote, reopen). Then wraps that in double quotes for the host command line,
        /// escaping each double quote and doubling any backslashes right before it. For example,
        /// it's becomes "'it'\''s'". The inner text always ends in a single quote, so no backslash
        /// run sits before the closing double quote.
        /// </summary>
        private static String QuoteShellArg(String s)
        {
            String quoted = "'" + s.Replace("'", "'\\''") + "'";
            return "\"" + Regex.Replace(quoted, "(\\\\*)\"", "$1$1\\\"") + "\"";
        }

        /// <summary>
        /// Runs adb through the shared ShellLib, adding -s with the current device when one is set.
        /// An exception from the call becomes err, so callers only see failure through err. Every
        /// command and its error are echoed to the parent's log.
        /// </summary>
        private void ExecueteADB(String sArg, out String result, out String err)
        {
            lastErrMsg = result = err = "";

            if (curDevice != "") { sArg = "-s " + curDevice + " " + sArg; }
            try
            {
                mShellLib.ExecueteADB(sArg, out result, out err);
            }
            catch (Exception ex) { err = ex.Message; }

            if (err.Length > 0) { lastErrMsg = err; }
            printText("adb " + sArg);
            if (err != "") { printText(err); }
        }

        /// <summary>
        /// Log output is dropped when there is no parent.
        /// </summary>
        public void printText(String str)
        {
            if(pMain != null)
            {
                pMain.printText(str);
            }
        }

        /// <summary>
        /// Relies on curPath ending in "/". "/sdcard/Download/" loses its last slash and then keeps
        /// everything up to and including the previous one, giving "/sdcard/"; from "/sdcard/" the
        /// result is "/".
        /// </summary>
        private void tsbGoUp_Click(object sender, EventArgs e)
        {
            if (curPath == "/") { return; }
            if (curPath.Length == 0) { return; }

            curPath = curPath.Remove(curPath.Length - 1, 1);
            String backPath = curPath.Substring(0, curPath.LastIndexOf("/") + 1);
            printText("move to " + backPath);

            curPath = backPath;
            ReloadCurrentFolder(true);
        }

        private void btnGotoRoot_Click(object sender, EventArgs e)
        {
            curPath = "/";
            ReloadCurrentFolder(true);
        }

        /// <summary>
        /// Refresh lists only the current folder, not its subfolders.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            ReloadCurrentFolder(false);
        }

        private void tsbNewFolder_Click(object sender, EventArgs e)
        {
            SimpleInputForm siform = new SimpleInputForm();
            siform.ShowDialog();
            if (siform.bIsOK)
            {
                if (siform.tbName.Text.Length > 0)
                {
                    String result, err;
                    result = err = "";
                    // The new folder is created inside curPath. An empty name or a cancelled
                    // dialog sends no command.
                    String command = "shell mkdir  " + QuoteShellArg(curPath + siform.tbName.Text + "/");

                    ExecueteADB(command, out result, out err);
                    if(result.Length > 0) { printText(result); }
                    if(err.Length > 0) { printText(err); }

                    ReloadCurrentFolder(false);
                }
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0)
            {
                printText("파일을 선택하세요.");
                return;
            }

            // Each selected file row becomes its own rm command; the folder is reloaded once after
            // all of them.
            if (DialogResult.Yes == MessageBox.Show("Delete " + lvFiles.SelectedItems.Count + " items?", "Dornelio ADB Helper", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                foreach (ListViewItem lvi in lvFiles.SelectedItems)
                {
                    // Help and error rows have a single column and are skipped.
                    if (lvi.SubItems.Count < 3) { continue; }
                    String rmCommand = "rm";
                    // Folders and links are removed with -rf, other entries with plain rm.
                    if (lvi.SubItems[2].Text == "Directory" || lvi.SubItems[2].Text == "Symbol link")
                    {
                        rmCommand = "rm -rf";
                    }

                    String wpath = curPath + lvi.Text;

                    String result = "";
                    String err = "";

                    String command = "shell " + rmCommand + " " + QuoteShellArg(wpath);
                    ExecueteADB(command, out result, out err);
                    if(result.Length > 0) { printText(result); }
                    if(err.Length > 0) { printText(err); }
                }

                ReloadCurrentFolder(false);
            }
        }

        private void tsbRename_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0)
            {
                MessageBox.Show("Select File.");
                return;
            }

            // Only the first selected row is renamed.
            String orgName = lvFiles.SelectedItems[0].Text;
            SimpleInputForm form = new SimpleInputForm();
            form.Text = "Rename";
            form.label1.Text = "New name:";
            form.tbName.Text = orgName;
            form.btnBrowse.Visible = false;
            form.SingleLineMode = true;
            form.ShowDialog();

            if (form.bIsOK)
            {
                String newName = form.tbName.Text;
                if (newName == "")
                {
                    MessageBox.Show("Please input filename.");
                    return;
                }

                // curPath already ends in "/", so joining with another "/" gives "//", which the
                // replacements collapse.
                String wpath = curPath + "/" + orgName;
                String nname = curPath + "/" + newName;
                wpath = wpath.Replace("//", "/");
                nname = nname.Replace("//", "/");

                String result = "";
                String err = "";
                String command = "shell mv " + QuoteShellArg(wpath) + " " + QuoteShellArg(nname);

                ExecueteADB(command, out result, out err);
                ReloadCurrentFolder(false);
                if(result.Length > 0) { printText(result); }
                if(err.Length > 0) { printText(err); }
            }
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0)
            {
                printText("파일을 선택하세요.");
                return;
            }

            // Only the first selected row is previewed. The file is pulled into the parent's temp
            // folder under the same name and then opened with its associated program.
            ListViewItem selItem = lvFiles.SelectedItems[0];
            String orgfile = curPath + "/" + selItem.Text;
            String temppath = pMain.GetTempDir() + "\\" + selItem.Text;
            orgfile = orgfile.Replace("//", "/");
            temppath = temppath.Replace("\\\\", "\\");

            try
            {
                if (!Directory.Exists(pMain.GetTempDir()))
                    Directory.CreateDirectory(pMain.GetTempDir());

                // Any older copy is deleted first, so the existence check after the pull shows
                // whether this pull produced the file.
                if (System.IO.File.Exists(temppath))
                {
                    System.IO.File.Delete(temppath);
                }
            }
            catch (Exception ex)
            {
                // Errors while preparing the temp folder are reported, but the pull is still
                // attempted.
                pMain.printException(ex);
            }

            DoPullFile(orgfile, temppath);

            if (System.IO.File.Exists(temppath)) { System.Diagnostics.Process.Start(temppath); }
        }

        /// <summary>
        /// Command of the latest cat, re-run by tsbCatFile_Reload; it holds only the most recent
        /// command.
        /// </summary>
        String catFileReloadCmd = "";
        private void tsbCatFile_Click(object sender, EventArgs e) 
        {
            if (lvFiles.SelectedItems.Count == 0)
            {
                printText("파일을 선택하세요.");
                return;
            }

            ListViewItem selItem = lvFiles.SelectedItems[0];
            String orgfile = curPath + "/" + selItem.Text;
            String result = "";
            String err = "";
            
            orgfile = orgfile.Replace("//", "/");
            catFileReloadCmd = "shell cat " + QuoteShellArg(orgfile);
            
            ExecueteADB(catFileReloadCmd, out result, out err);
            // Nothing is shown if adb reported an error or the output is empty.
            if (err.Length > 0) { return; }

            if (result.Length > 0)
            {
                SimpleTextForm form = new SimpleTextForm(result);
                form.Text = "cat " + orgfile;
                // The text window calls back here to fetch fresh output of the same command.
                form.ReloadHandler = tsbCatFile_Reload;
                form.Show();
            }
        }

        /// <summary>
        /// Returns the error text instead of the contents when the command fails, so the window
        /// shows the error.
        /// </summary>
        private String tsbCatFile_Reload()
        {
            String result = "";
            String err = "";
            ExecueteADB(catFileReloadCmd, out result, out err);
            if (err.Length > 0) return err;
            return result;
        }

        private void tsbPull_Click(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 0)
            {
                printText("파일을 선택하세요.");
                return;
            }

            // Last destination folder, with a default used when nothing is stored yet.
            String strLastPath = (String)regKey.GetValue("SetFE_LastPullPath", "c:\\");

            SimpleInputForm siform = new SimpleInputForm();
            siform.Text = "Input target folder";
            siform.label1.Text = "path";
            siform.tbName.Text = strLastPath;
            siform.btnBrowse.Visible = true;
            siform.ShowDialog();

            if (siform.bIsOK)
            {
                String classify = "";
                foreach (ListViewItem lvi in lvFiles.SelectedItems)
                {
                    // Single-column help rows, folders and links are skipped; only other entries
                    // are pulled.
                    if (lvi.SubItems.Count < 3) { continue; }
                    classify = lvi.SubItems[2].Text;
                    if (classify == "Directory" || classify =="Symbol link")
                    {
                        continue;
                    }

                    // Stored once per pulled file, so the folder is remembered only if at least
                    // one row qualifies.
                    regKey.SetValue("SetFE_LastPullPath", siform.tbName.Text);
                    String wpath = curPath + "/" + lvi.Text;
                    // The destination is the chosen local folder plus the row name. DoPullFile
                    // collapses a doubled backslash when the folder already ends in one.
                    String dpath = siform.tbName.Text + "\\" + lvi.Text;

                    DoPullFile(wpath,dpath);
                } 
            }
        }

        /// <summary>
        /// Both paths are wrapped in double quotes on the adb command line. Before that, "//" in
        /// the device path and a doubled backslash in the local path are collapsed.
        /// </summary>
        private void DoPullFile(String srcpath, String dstpath)
        {
            String result = "";
            String err = "";

            srcpath = srcpath.Replace("//", "/");
            dstpath = dstpath.Replace("\\\\", "\\");
            String command = "pull \"" + srcpath + "\" \"" + dstpath + "\"";

            ExecueteADB(command, out result, out err);
            if(result.Length > 0) { printText(result); }
            if(err.Length > 0) { printText(err); }
        }

        private void tsbPush_Click(object sender, EventArgs e)
        {
            String dstpath = "";
            OpenFileDialog oDiag = new OpenFileDialog();
            oDiag.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            oDiag.Filter = "모든 파일 (*.*)|*.*";
            oDiag.Multiselect = true;
            if (oDiag.ShowDialog(this) == DialogResult.OK)
            {
                foreach (String str in oDiag.FileNames)
                {
                    // Each picked file keeps its name and goes into curPath; the folder is
                    // reloaded once after all pushes.
                    dstpath = curPath + Path.GetFileName(str);
                    DoPushFile(str, dstpath);
                }

                ReloadCurrentFolder(false);
            } 
        }

        private void DoPushFile(String orgfile, String dstpath) 
        {
            String result = "";
            String err = "";
            // Used by both the file dialog and drag-and-drop; dstpath may be a full file path or
            // the target folder.
            String command = "push \"" + orgfile + "\" \"" + dstpath + "\"";

            ExecueteADB(command, out result, out err);
            if(result.Length > 0) { printText(result); }
            if (err.Length > 0) { printText(err); }
        }

        private void lvFiles_DragEnter(object sender, DragEventArgs e)
        {
            System.Console.WriteLine("Target Form Drag Enter");
            e.Data.GetDataPresent(typeof(System.String));
            // Any drag is accepted as a copy; the drop handler checks for file data.
            e.Effect = DragDropEffects.Copy;
        }

        private void lvFiles_DragDrop(object sender, DragEventArgs e)
        {
            System.Console.WriteLine("Target Form Drag Drop");
            try
            {
                // Only dropped files are handled, and only after confirmation. Each one is pushed
                // with curPath as its target folder.
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                {
                    String[] fileNames = (String[])e.Data.GetData(DataFormats.FileDrop);


                    if (DialogResult.Yes == MessageBox.Show("Copy " + fileNames.Length + " files?", "Dornelio ADB Helper", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        foreach (String path in fileNames)
                        {
                            DoPushFile(path, curPath);
                        }

                        ReloadCurrentFolder(false);
                    }                   
                }
            }
            catch (Exception ex) { System.Console.WriteLine(ex.ToString()); }
        }

        private void lvFiles_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void tbPath_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like Go, including listing subfolders.
            if (e.KeyCode == Keys.Return)
            {
                curPath = tbPath.Text;
                ReloadCurrentFolder(true);
            }
        }

        private void lvFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Passes null EventArgs; tsbDelete_Click does not use them.
                tsbDelete_Click(sender, null);
            }
        }

        private void tsbConnect_Click(object sender, EventArgs e)
        {
            // CONNECT lists the root folder of the current device.
            btnGotoRoot_Click(sender, e);
        }

        private void checkFastMode_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "True" or "False", the format Load parses back.
            DreamyUtils.Reg.SettingValue_SET("SetFE_FastMode", checkFastMode.Checked.ToString());
        }
    }
}
