/*
 * Keeps a saved list of APK files in a checkable ListView and installs or uninstalls the checked
 * entries on an Android device through adb, using aapt to read each package's name, version and
 * label. The list is stored in a text file beside the executable and is reloaded with favourites
 * first. Checked rows and the install options are kept through DreamyUtils.Reg settings. bgwReader
 * fills in package details from a snapshot of paths, off the UI thread, and writes them back
 * through Invoke. Installs and uninstalls run one at a time: each completion callback starts the
 * next entry of mWorkingApkList, while bgwAdb and a watchdog timer run each adb call and cut it
 * off if it takes too long.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Dornelio;
using System.Text.RegularExpressions;

namespace Lorleno
{
    public partial class BnApkMngrForm : Form, ILorlenoChild
    {
        /// <summary>
        /// Holds what ApkInfo.Parse pulls from the text output of "aapt dump badging". Every field
        /// starts as an empty string, so a value aapt does not report shows up blank rather than
        /// null.
        /// </summary>
        public class ApkInfo
        {
            /// <summary>
            /// Values taken from the "package:" line of the dump.
            /// </summary>
            public class Package
            {
                public string name = "";
                public string versionCode = "";
                public string versionName = "";
            }

            /// <summary>
            /// Values taken from the "launchable-activity:" line of the dump.
            /// </summary>
            public class LaunchableActivity
            {
                public string name = "";
                public string label = "";
                public string icon = "";
            }

            /// <summary>
            /// Both nested objects are created up front, so callers can read package.name or
            /// launchableActivity.icon without a null check, even when Parse found neither line.
            /// </summary>
            public Package package = new Package();
            public string sdkVersion = "";
            public string targetSdkVersion = "";
            public string app_label = "";
            public LaunchableActivity launchableActivity = new LaunchableActivity();
            /// <summary>
            /// The whole raw aapt output, kept so ToString can append it under the "[Detail Info]"
            /// heading.
            /// </summary>
            public string aapt_result = "";

            /// <summary>
            /// Builds the multi-line text shown in the APK info window: the parsed fields first,
            /// then a dashed divider and the raw aapt output.
            /// </summary>
            public override string ToString()
            {
                string strInfo = "[Package]\r\n" +
                                 "- name : {0}\r\n" +
                                 "- Version Code : {1}\r\n" +
                                 "- Version : {2}\r\n" +
                                 "\r\n＊SDK Version : {3}\r\n" +
                                 "＊Target SDK Version : {4}\r\n" +
                                 "＊App Label : {5}\r\n" +
                                 "\r\n[Launchable Activity]\r\n" +
                                 "- name : {6}\r\n" +
                                 "- label : {7}\r\n" +
                                 "- icon : {8}\r\n" +
                                 "\r\n------------------------------------\r\n" +
                                 "[Detail Info]\r\n{9}\r\n";

                // Placeholders {0} to {9} must stay in the same order as the arguments below; {9}
                // is the full raw dump.
                return string.Format(strInfo,
                             package.name,
                             package.versionCode,
                             package.versionName,
                             sdkVersion,
                             targetSdkVersion,
                             app_label,
                             launchableActivity.name,
                             launchableActivity.label,
                             launchableActivity.icon,
                             aapt_result);
            }

            /// <summary>
            /// Scans the aapt output one line at a time for five known prefixes and fills a new
            /// ApkInfo. It returns true once any line starts with a known prefix, even if that
            /// line's values fail to match. apkInfo is always set to the new object, so on a false
            /// return the caller still gets an instance, but every field except aapt_result is
            /// empty.
            /// </summary>
            public static bool Parse(string aapt_result, out ApkInfo apkInfo)
            {
                bool bRet = false;
                ApkInfo info = new ApkInfo();
                apkInfo = info;

                // Splitting on '\n' alone can leave a trailing '\r' on each line. The regex below
                // stops at the closing quote, so that '\r' never reaches a value.
                string[] lines = aapt_result.Split('\n');
                // The order of this array is what the switch cases 0 to 4 below refer to, so a new
                // prefix must go at the end. "targetSdkVersion:" does not start with
                // "sdkVersion:", so the two never both match one line.
                string[] keyword = new string[] { "package:", "sdkVersion:", "targetSdkVersion:", "application-label:", "launchable-activity:" };

                info.aapt_result = aapt_result;

                // Captures a key up to the first '=' or ':', then a quoted value that holds at
                // least one character. For example, "versionCode='42'" gives key "versionCode" and
                // val "42". A field written as label='' does not match at all, so its default
                // empty string stays.
                string regexKeyAndValue = "(?<key>.+?)[=:]'(?<val>.+?)'";
                Regex rex = new Regex(regexKeyAndValue);
                Match mat;
                string[] args = null;
                int i;

                // Each line is tested against every prefix, so a line that matches one prefix
                // still runs through the rest of the loop.
                foreach (string aLine in lines)
                {
                    for (i = 0; i < keyword.Length; i++)
                    {
                        string searchKey = keyword[i];

                        //package: name='com.kakao.talk' versionCode='429902' versionName='5.3.5'
                        //sdkVersion:'14'
                        //targetSdkVersion:'16'
                        //application-label:'KakaoTalk'
                        //launchable-activity: name='com.kakao.talk.activity.SplashActivity' label='' icon=''

                        if (aLine.StartsWith(searchKey))
                        {
                            // Set before the value is parsed, so a prefix line whose regex fails
                            // still makes Parse return true.
                            bRet = true;

                            switch (i)
                            {
                                case 0:     //package
                                    // The text after "package:" is split on spaces and each piece
                                    // is matched on its own. For " name='com.example.app'
                                    // versionCode='42' versionName='1.0'", the pieces are "",
                                    // "name='com.example.app'", "versionCode='42'" and
                                    // "versionName='1.0'". The empty first piece fails the regex
                                    // and is skipped.
                                    args = aLine.Substring(searchKey.Length).Split(' ');
                                    foreach (string strItem in args)
                                    {
                                        mat = rex.Match(strItem);

                                        if (mat.Success)
                                        {
                                            string str = mat.Groups["val"].Value.Trim();

                                            // Keys other than name, versionCode and versionName
                                            // are matched but then ignored.
                                            if (mat.Groups["key"].Value.Trim() == "name")
                                            {
                                                info.package.name = str;
                                            }
                                            else if (mat.Groups["key"].Value.Trim() == "versionCode")
                                            {
                                                info.package.versionCode = str;
                                            }
                                            else if (mat.Groups["key"].Value.Trim() == "versionName")
                                            {
                                                info.package.versionName = str;
                                            }
                                        }
                                    }
                                    break;

                                case 1:     //sdkVersion
                                    // The whole line is matched here. The key is the text before
                                    // the first ':', so "sdkVersion:'14'" gives val "14".
                                    mat = rex.Match(aLine);

                                    // Inside the switch, continue goes on with the inner keyword
                                    // loop, so a line that does not match is left alone rather
                                    // than ending the scan.
                                    if (!mat.Success) continue;

                                    info.sdkVersion = mat.Groups["val"].Value.Trim();
                                    break;

                                case 2:     //targetSdkVersion
                                    mat = rex.Match(aLine);

                                    if (!mat.Success) continue;

                                    info.targetSdkVersion = mat.Groups["val"].Value.Trim();
                                    break;

                                case 3:     //application-label
                                    // On "application-label:'My App'", the first ':' ends the key,
                                    // so val is "My App". Lines whose prefix differs from
                                    // "application-label:" are not read here.
                                    mat = rex.Match(aLine);

                                    if (!mat.Success) continue;

                                    info.app_label = mat.Groups["val"].Value.Trim();
                                    break;
                                    
                                case 4:     //launchable-activity
                                    // Uses the same space-split, piece-by-piece matching as the
                                    // package line. Empty label='' or icon='' pieces fail the
                                    // regex, so those fields stay empty.
                                    args = aLine.Substring(searchKey.Length).Split(' ');
                                    foreach (string strItem in args)
                                    {
                                        mat = rex.Match(strItem);

                                        if (mat.Success)
                                        {
                                            string str = mat.Groups["val"].Value.Trim();

                                            if (mat.Groups["key"].Value.Trim() == "name")
                                            {
                                                info.launchableActivity.name = str;
                                            }
                                            else if (mat.Groups["key"].Value.Trim() == "label")
                                            {
                                                info.launchableActivity.label = str;
                                            }
                                            else if (mat.Groups["key"].Value.Trim() == "icon")
                                            {
                                                info.launchableActivity.icon = str;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }

                // True means at least one known prefix was seen, not that all fields were filled.
                return bRet;
            }
        }

        /// <summary>
        /// Callback for one finished adb run: the arguments it ran with, its standard output, and
        /// its error text, or a short reason such as "Time Out." when it was stopped.
        /// </summary>
        public delegate void AdbEventHandler(string sArg, string sResult, string sError);

        /// <summary>
        /// The parent window. It is used to print to the shared output, to set the status text and
        /// to read the device selected at load.
        /// </summary>
        private MDIParent pMain = null;
        /// <summary>
        /// Serial of the target device. When it is empty, adb commands are built without "-s".
        /// </summary>
        private string curDevice = "";
        /// <summary>
        /// The form's base title, captured in Load so the device suffix can be added to it again
        /// and again without piling up.
        /// </summary>
        private string FORM_NAME = "";

        private bool _bIsWorking = false;
        /// <summary>
        /// Setting this also toggles the install and uninstall toolbar buttons, so they are
        /// disabled while an adb job runs. Clearing it re-enables uninstall whatever package the
        /// focused row has.
        /// </summary>
        private bool bIsWorking
        {
            get { return _bIsWorking; }
            set
            {
                _bIsWorking = value;
                tsbApkInstall.Enabled = tsbApkUninstall.Enabled = !value;
            }
        }

        /// <summary>
        /// Path of the saved list file. Each line is "favourite|display name|full path".
        /// </summary>
        private string mDataFilename = "";
        /// <summary>
        /// The queue for the current batch: file paths during install, package names during
        /// uninstall.
        /// </summary>
        private ArrayList mWorkingApkList = new ArrayList();
        /// <summary>
        /// Index of the next queue entry to start, not of the one running. Starters run entry 0 and
        /// then set this to 1.
        /// </summary>
        private int mWorkingApkCurIdx = 0;
        private ShellLib mShellLib = null;

        /// <summary>
        /// Created on the first column-header click and kept, so a repeated click on the same
        /// column can reverse the order.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// Runs a single adb command. Created lazily, and replaced whenever stopAdbWorker cuts a
        /// run short.
        /// </summary>
        private BackgroundWorker bgwAdb;

        private string sExe = "";
        /// <summary>
        /// Inputs and outputs shared between startAdbWorker, bgwAdb_DoWork on the worker thread and
        /// bgwAdb_RunWorkerCompleted. Only one adb run may be in flight at a time.
        /// </summary>
        private string sBgwArg = "";
        private string sBgwResult = "";
        private string sBgwError = "";

        /// <summary>
        /// The callback for the current adb run. It is replaced on every startAdbWorker call.
        /// </summary>
        private AdbEventHandler adbEventHandler;
        /// <summary>
        /// Watchdog that stops a hung adb run once the wait time set in startAdbWorker has passed.
        /// </summary>
        private Timer timerBgwWatcher;

        /// <summary>
        /// Paths copied from the ListView for bgwReader. _apkInfoList is filled at the same
        /// indices, so entry i in one belongs to entry i in the other.
        /// </summary>
        private string[] _apkFileList;
        private ApkInfo[] _apkInfoList;

        /// <summary>
        /// The owner passed in must be an MDIParent, or the cast throws. The list file name is
        /// derived from the executable path, for example "C:\Tools\app.exe" gives
        /// "C:\Tools\app.exe.apklist".
        /// </summary>
        public BnApkMngrForm(Form pForm)
        {
            pMain = (MDIParent)pForm;
            InitializeComponent();
            
            mShellLib = new ShellLib();
            
            mDataFilename = Application.ExecutablePath + ".apklist";
        }

        #region Form events
        private void BnApkMngrForm_Load(object sender, EventArgs e)
        {
            // Read before setCurrentDevice, which builds the title from FORM_NAME. Otherwise the
            // base title would be empty.
            FORM_NAME = this.Text;

            if (pMain.deviceName.Length > 0)
            {
                setCurrentDevice(pMain.deviceName);
            }

            loadEnglishControl();
            loadHelpText();

            // Hidden here. Shown decides whether to show it again, once it knows whether the list
            // is empty.
            ucHelpTextBox1.Visible = false;
        }

        private void BnApkMngrForm_Shown(object sender, EventArgs e)
        {
            // Runs before LoadApkList because loading starts the background reader, which calls
            // aapt for every entry.
            CheckAaptIsOnPath();
            LoadApkList();
            // The help text only takes the place of an empty list. Any saved entry hides it.
            if (lvApkList.Items.Count == 0)
            {
                ucHelpTextBox1.Visible = true;
            }
            else
            {
                ucHelpTextBox1.Visible = false;
            }
            
            // Runs after the list is loaded, because the saved check marks are row indices. Any
            // index at or past the row count is ignored.
            LoadSettings();
        }

        /// <summary>
        /// When aapt.exe is not on the search path, fetches the download location from the update
        /// service, downloads a zip named after the reported OS, extracts only aapt.exe into the
        /// current directory, and deletes the zip. Each failure prints a message and stops the
        /// remaining steps.
        /// </summary>
        private void CheckAaptIsOnPath()
        {
            //aapt.exe
            if (!Utils.IsExeFileOnPath("aapt.exe"))
            {
                string str = "";

                if (DreamyUtils.Str.IsKoreanSystem())
                {
                    str = "aapt.exe가 경로상에 없어 다운로드 합니다...";
                }
                else
                {
                    str = "Can't find aapt.exe, trying to download...";
                }

                printText(str);
                
                string upOS, fileUrl, date, version, title, summary;

                if (!DreamyUtils.MyUpdate.GetUpdateInfo2("ADB", "http://update.example/dtf/update/app_update_info.php?mn=YOUR_APP_ID", out upOS, out fileUrl, out date, out version, out title, out summary))
                {
                    printText("adb file info failed!");
                    return;
                }

                if (fileUrl == null || fileUrl.Length == 0)
                {
                    printText("Wrong adb file url!");
                    return;
                }

                // upOS comes from the update info, so the zip name follows the OS it reports, for
                // example "adb_win.zip" when it reports "win".
                string filename = "adb_" + upOS + ".zip";
                
                if (!DreamyUtils.INet.DownloadFile(fileUrl, filename))
                {
                    printText("Download failed!");
                    return;
                }
                else
                {
                    printText("Download Complete.");
                    if (!Utils.Unzip_OneFile(filename, "aapt.exe", "."))
                    {
                        printText("Unzip failed!");
                    }

                    // The zip is deleted whether or not extraction worked. A failed delete is only
                    // reported through the parent window.
                    try
                    {
                        File.Delete(filename);
                        
                    }
                    catch (Exception err)
                    {
                        pMain.printException(err);
                    }
                }


                
            }
        }

        /// <summary>
        /// Persists the check marks and options on close. The list itself is already saved after
        /// each edit.
        /// </summary>
        private void BnApkMngrForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        #endregion

        #region Save/Load Settings

        private void LoadSettings()
        {
            // The stored value looks like "0,2,5,". The trailing comma gives a final empty piece,
            // which is skipped below.
            string[] chkeds = DreamyUtils.Reg.SettingValue_GET("SetApkBowl_CheckedIndeces", "").Split(',');
            foreach (string str in chkeds)
            {
                if (str == null) continue;
                if (str.Length == 0) continue;

                try
                {
                    // A piece that is not a number throws here. Only that piece is lost; the rest
                    // are still applied.
                    int idx = int.Parse(str);
                    if (idx >= 0 && idx < lvApkList.Items.Count)
                    {
                        lvApkList.Items[idx].Checked = true;
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.ToString());
                }
            }

            // Each option defaults to "False" when it has never been saved. bool.Parse needs the
            // stored text to be exactly a boolean.
            tsbOptForwardLock.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetApkBowl_OptionFL", false.ToString()));
            tsbOptReinstall.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetApkBowl_OptionRE", false.ToString()));
            tsbOptSdCard.Checked = bool.Parse(DreamyUtils.Reg.SettingValue_GET("SetApkBowl_OptionSD", false.ToString()));
            
        }
        /// <summary>
        /// Writes the checked row indices in display order, each followed by a comma. For example,
        /// rows 0 and 2 give "0,2,".
        /// </summary>
        private void SaveSettings()
        {
            string strChked = "";
            int cntChecked = lvApkList.CheckedIndices.Count;

            for (int i = 0; i < cntChecked; i++)
            {
                strChked += lvApkList.CheckedIndices[i] + ",";
            }

            DreamyUtils.Reg.SettingValue_SET("SetApkBowl_CheckedIndeces", strChked);
            DreamyUtils.Reg.SettingValue_SET("SetApkBowl_OptionFL", tsbOptForwardLock.Checked.ToString());
            DreamyUtils.Reg.SettingValue_SET("SetApkBowl_OptionRE", tsbOptReinstall.Checked.ToString());
            DreamyUtils.Reg.SettingValue_SET("SetApkBowl_OptionSD", tsbOptSdCard.Checked.ToString());
        }
        #endregion

        #region Common Methods

        //장치 설정
        public void setCurrentDevice(string devName)
        {
            // An empty name leaves no suffix, so the title falls back to FORM_NAME and adb
            // commands go without "-s".
            string deviceString = "";

            if (devName.Length > 0)
            {
                // For example, "DEV1" gives the title "APK Bowl [DEV1]" when FORM_NAME is "APK
                // Bowl".
                deviceString = string.Format(" [{0}]", devName);
            }

            setTitle(FORM_NAME + deviceString);

            curDevice = devName;
        }
        public void setTitle(string txt)
        {
            this.Text = txt;

            // When hosted in a tab, Tag holds its TabPage. The tab caption repeats the title
            // followed by a close mark.
            if (this.Tag != null)
            {
                TabPage page = (TabPage)this.Tag;
                page.Text = txt + "  ×";
            }
        }

        //초기세팅
        public void loadHelpText()
        {
            // Picks the English or Korean help resource from the system language.
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                ucHelpTextBox1.Text = Lorleno.Properties.Resources.help_apkbowl_en;
            } 
            else
            {
                ucHelpTextBox1.Text = Lorleno.Properties.Resources.help_apkbowl;
            }
        }
        public void loadEnglishControl()
        {
            // The Korean captions come from InitializeComponent, so only non-Korean systems get
            // their texts replaced here.
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                tsbApkInstall.Text = "Install";
                tsbApkUninstall.Text = "Uninstall";
                tsbApkInfo.Text = "Info";
                tsbListAdd.Text = "Add";
                tsbListDelete.Text = "Delete";
                tsbListClearAll.Text = "Clear All";
                
                chName.Text = "Name";
                chApkName.Text = "Apk";
                chSize.Text = "Size";
                chMDate.Text = "Modified Date";
                chPath.Text = "Path";
                
                chPackVer.Text = "Version";
                chPackName.Text = "Package";
                chAppName.Text = "App Name";

                menuApkDetail.Text = "Detail..";
                menuApkInstall.Text = "Install apk";
                menuApkUninstall.Text = "Uninstall apk";
                menuApkDelete.Text = "Delete from list";

                toolStripLabel3.Text = "Option:";

                toolStripLabel4.Text = "Check ";
                tsbListSelectAll.Text = "All";
                tsbListSelectNone.Text = "None";
            }
        }

        #endregion
        
        #region ILorlenoChild memebers
        /// <summary>
        /// Fixed image index that the ILorlenoChild interface reports.
        /// </summary>
        public int getImageIndex()
        {
            return 5;
        }
        #endregion

        #region Drag and Drop Files


        /// <summary>
        /// A width of -2 makes the last column, the path, stretch to fill whatever width the other
        /// columns leave after each resize.
        /// </summary>
        private void lvApkList_Resize(object sender, EventArgs e)
        {
            chPath.Width = -2;
        }

        private void lvApkList_DragEnter(object sender, DragEventArgs e)
        {
            Console.WriteLine("Target Form Drag Enter");
            // Any drag is accepted as a copy. The filtering happens in DragDrop.
            e.Effect = DragDropEffects.Copy;
        }

        private void lvApkList_DragDrop(object sender, DragEventArgs e)
        {
            Console.WriteLine("Target Form Drag Drop");
            try
            {
                // Only file-list drops are read; other data is ignored. The list is saved once
                // after all files are added, not once per file.
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                {
                    string[] sArray = (string[])e.Data.GetData(DataFormats.FileDrop);
                    foreach (string s in sArray)
                    {
                        // The extension is compared exactly, so "a.apk" is added but "A.APK" is
                        // skipped.
                        if (Path.GetExtension(s) == ".apk")
                        {
                            // Dropped files are read with aapt right away, one call per file,
                            // before the drop returns.
                            lvApkList_Add("", s, false, true);
                        }

                    }

                    SaveApkList();
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }
        }

        /// <summary>
        /// Builds one row with the eight values in the column order set in InitializeComponent, and
        /// appends it. If the file is missing, the row is still added, showing "No File" for size
        /// and date and leaving the package columns blank.
        /// </summary>
        private void lvApkList_Add(string apkName, string fullPath, bool isFavorite, bool bReadApkInfo)
        {
            FileInfo info = new FileInfo(fullPath);

            string name = info.Name;
            // A stored display name wins. When it is null or empty, the file name is used.
            if (apkName != null && apkName.Length > 0)
            {
                name = apkName;
            }

            string strSize = "No File";
            string modifyDate = "No File";
            string packageName = "";
            string packageVersion = "";
            string appName = "";

            if (File.Exists(fullPath))
            {
                // LoadApkList passes false and lets bgwReader fill the package columns later. Add
                // and drop pass true and read them now.
                if (bReadApkInfo)
                {
                    ApkInfo apkInfo = getApkInfo(fullPath);
                    if (apkInfo != null)
                    {
                        packageName = apkInfo.package.name;
                        packageVersion = apkInfo.package.versionName;
                        appName = apkInfo.app_label;
                    }
                }

                strSize = DreamyUtils.Str.ToFileSize(info.Length);
                modifyDate = info.LastWriteTime.ToString();
            }

            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(
                new string[] { 
                    name,
                    info.Name,
                    strSize,
                    modifyDate,
                    packageName,        //chPackName
                    packageVersion,     //chPackVer
                    appName,            //chAppName
                    info.FullName}
            );

            // Tag holds the favourite flag as a bool. ImageIndex 0 or 1 picks the off or on star
            // from the image list to match it.
            item.Tag = isFavorite;
            item.ImageIndex = isFavorite ? 1 : 0;

            lvApkList.Items.Add(item);
        }

        #endregion

        #region List view Items
        private void lvApkList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string str = "";

            // A null Label means the edit ended without a change, so nothing is saved.
            if (e.Label == null) return;

            // An empty name is not kept. The text falls back to the APK file name, and the
            // control's own empty result is cancelled.
            if (e.Label == "")
            {
                str = lvApkList.Items[e.Item].SubItems[chApkName.Index].Text;
                e.CancelEdit = true;
            }
            else
            {
                str = e.Label;
            }

            lvApkList.Items[e.Item].Text = str;
            // Every rename is written to the list file straight away.
            SaveApkList();
        }

        //apk 분석 결과 값 리턴
        private ApkInfo getApkInfo(string apkfile)
        {
            // Runs "aapt dump badging" on the file. It returns null when the file is missing, when
            // aapt writes anything to its error output, or when Parse finds no known line. This is
            // called from the UI thread and from bgwReader alike.
            if (!File.Exists(apkfile)) return null;

           
                ApkInfo apkInfo;

                string result = "";
                string err = "";

                // The path is wrapped in quotes, so paths with spaces reach aapt as one argument.
                mShellLib.Execute("aapt", "dump badging \"" + apkfile + "\"", out result, out err);
                if (err.Length == 0 && ApkInfo.Parse(result, out apkInfo))
                {
                    return apkInfo;
                }
           
            return null;
        }

        private void printText(string str)
        {
            // Output goes to the parent's shared log. Without a parent it is dropped.
            if (pMain != null) pMain.printText(str);
        }

        #endregion

        #region Save List
        /// <summary>
        /// Rewrites the whole list file in display order, one "favourite|name|path" line per row,
        /// for example "True|My App|C:\apks\app.apk". Rows with an empty path are not written.
        /// </summary>
        private void SaveApkList()
        {
            using (StreamWriter sw = new StreamWriter(mDataFilename))
            {
                bool isFavorite = false;
                string name, path, contents;

                foreach (ListViewItem item in lvApkList.Items)
                {
                    isFavorite = false;
                    name = item.SubItems[chName.Index].Text == null ? "" : item.SubItems[chName.Index].Text;
                    path = item.SubItems[chPath.Index].Text == null ? "" : item.SubItems[chPath.Index].Text;
                    contents = "";

                    // Tag is null only on rows not made by lvApkList_Add. Those are saved as
                    // non-favourites.
                    if (item.Tag != null && (bool)item.Tag)
                    {
                        isFavorite = true;
                    }

                    if (path.Length > 0)
                    {
                        contents = isFavorite.ToString() + "|" + name + "|" + path;
                        sw.WriteLine(contents);
                    }
                }
            }
        }
        #endregion

        #region Load List
        private void LoadApkList()
        {
            // With no saved file the list stays empty, which leaves the help text visible.
            if (!File.Exists(mDataFilename)) return;

            Cursor.Current = Cursors.WaitCursor;

            string[] lines = File.ReadAllLines(mDataFilename);
            // Two passes over the same lines: pass 0 adds only favourites and pass 1 only the
            // rest. This puts every favourite at the top while keeping file order inside each
            // group.
            for (int k = 0; k < 2; k++)
            {
                bool isFavoriteTarget = k == 0;

                foreach (string line in lines)
                {
                    string[] items = line.Split('|');
                    // Lines without exactly three fields are skipped.
                    if (items.Length == 3)
                    {
                        bool isFavorite = bool.Parse(items[0]);
                        if (isFavorite == isFavoriteTarget)
                        {
                            lvApkList_Add(items[1], items[2], isFavorite, false);
                        }
                    }
                }
            }

            // Package columns start blank. The spinner runs until bgwReader has filled them in and
            // stops it.
            if(lvApkList.Items.Count > 0) {
                loadingCircleStart();
                startApkInfoReader();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Used after a favourite toggle, so the toggled row moves into its group. It also starts a
        /// new background read.
        /// </summary>
        private void ReloadApkList()
        {
            lvApkList.Items.Clear();
            LoadApkList();
        }
        #endregion

        private void lvApkList_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a click on the icon of the name column toggles the favourite. Clicks elsewhere
            // fall through.
            if (lvApkList.FocusedItem == null) return;

            try
            {
                Point point = lvApkList.PointToClient(Control.MousePosition);
                ListViewHitTestInfo info = lvApkList.HitTest(point);
                // HitTest is run again at the current mouse position. If it hits no row, info.Item
                // is null and the exception is caught below.
                int idx = info.Item.SubItems.IndexOf(info.SubItem);
                if (idx == chName.Index && info.Location == ListViewHitTestLocations.Image)
                {
                    if (info.Item.Tag != null && (bool)info.Item.Tag)
                    {
                        info.Item.Tag = false;
                        info.Item.ImageIndex = 0;
                    }
                    else
                    {
                        info.Item.Tag = true;
                        info.Item.ImageIndex = 1;
                    }

                    // The file is saved first so the reload that follows picks up the new flag and
                    // regroups the rows.
                    SaveApkList();
                    ReloadApkList();
                }
            }
            catch(Exception err)
            {
                Console.WriteLine(err.ToString());
            }
        }

        /// <summary>
        /// Installs only the focused row, using the same queue as a batch install, but without
        /// starting the spinner.
        /// </summary>
        private void lvApkList_DoubleClick(object sender, EventArgs e)
        {
            if (lvApkList.FocusedItem == null)
            {
                return;
            }

            // Only a real double-click flips the focused row's check state. menuApkInstall_Click
            // passes nulls to skip this.
            if (sender != null || e != null)
            {
                lvApkList.FocusedItem.Checked = !lvApkList.FocusedItem.Checked;
            }

            if (refuseWhileWorking())
                return;
            
            // One-entry queue. The index is moved to 1 after starting, so the completion callback
            // sees nothing left to run and ends the batch.
            mWorkingApkCurIdx = 0;
            
            mWorkingApkList.Clear();
            mWorkingApkList.Add(lvApkList.FocusedItem.SubItems[chPath.Index].Text);
            DoInstallApk((string)mWorkingApkList[mWorkingApkCurIdx]);
            mWorkingApkCurIdx++;
        }

        private void lvApkList_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                // F2 starts an in-place rename, which ends in lvApkList_AfterLabelEdit.
                case Keys.F2:
                    if (lvApkList.FocusedItem == null) return;

                    lvApkList.FocusedItem.BeginEdit();
                    break;

                // Delete removes the checked rows, not the focused one, the same as the toolbar
                // button.
                case Keys.Delete:
                    tsbListDelete_Click(null, null);
                    break;
            }
        }

        private void lvApkList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvApkList.FocusedItem == null) return;
           

                // A blank package name means aapt has not read this file yet, or could not, so
                // there is nothing to uninstall.
                string packName = lvApkList.FocusedItem.SubItems[chPackName.Index].Text;

                if (packName == null || packName.Length == 0)
                {
                    tsbApkUninstall.Enabled = false;
                    return;
                }

                tsbApkUninstall.Enabled = true;
            
        }
        #region sort columns

        private void lvApkList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Create an instance of the ColumnSorter class and assign it 
            // to the ListView control.
            if (lvwColumnSorter == null)
            {
                lvwColumnSorter = new ListViewColumnSorter();
                lvApkList.ListViewItemSorter = lvwColumnSorter;
            }

            // A second click on the current sort column flips between ascending and descending. A
            // new column always starts ascending.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lvApkList.Sort();
        }
        #endregion

        #region Install / Uninstall

        /// <summary>
        /// While an install or uninstall runs, a new one is refused with a message.
        /// </summary>
        private bool refuseWhileWorking()
        {
            // Prints the busy message and reports the flag, so the caller can bail out.
            if (bIsWorking)
                printText("Now ADB (un)install is on the way.");
            return bIsWorking;
        }

        private void tsbApkInstall_Click(object sender, EventArgs e)
        {
            if (refuseWhileWorking())
            {
                MessageBox.Show("Now ADB (un)install is on the way.", "Please wait.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Every checked row is queued whether or not its file exists. Missing files are
            // skipped one by one in DoInstallApk.
            int checkedCnt = lvApkList.CheckedItems.Count;
            if (checkedCnt == 0)
            {
                printText("No file seleced.");
                return;
            }

            mWorkingApkCurIdx = 0;
            mWorkingApkList.Clear();
            foreach (ListViewItem item in lvApkList.CheckedItems)
            {
                mWorkingApkList.Add(item.SubItems[chPath.Index].Text);
            }

            loadingCircleStart();
            // Starts entry 0 and then moves the index to 1. OnInstall_Complete uses the index to
            // start each later entry.
            DoInstallApk((string)mWorkingApkList[mWorkingApkCurIdx]);
            mWorkingApkCurIdx++;
        }

        /// <summary>
        /// Builds and starts one "adb install" run with a 10-second watchdog. Its completion calls
        /// OnInstall_Complete, which moves on to the next entry.
        /// </summary>
        private void DoInstallApk(string filepath)
        {
            printText(Path.GetFileName(filepath) + " APK Installing...");

            // A missing file does not set bIsWorking. Its completion is queued so the batch
            // carries on to the next entry.
            if (!File.Exists(filepath))
            {
                printText("Apk file not exist!!!");
                //the next one goes on once the caller has moved the index
                this.BeginInvoke(new MethodInvoker(() => OnInstall_Complete(filepath, "", "")));
                return;
            }

            bIsWorking = true;

            string exe = Utils.ADB_EXE;
            string sArg = "install";
            // Each checked option adds its flag in a fixed order. With FL and RE checked and
            // device "DEV1", the final arguments are: -s DEV1 install -l -r "C:\a.apk".
            if (tsbOptForwardLock.Checked)
            {
                sArg += " -l";
            }
            if (tsbOptReinstall.Checked)
            {
                sArg += " -r";
            }
            if (tsbOptSdCard.Checked)
            {
                sArg += " -s";
            }
            sArg += " \"" + filepath + "\"";

            // The device selector goes in front of the subcommand, which is where adb expects
            // global options.
            if (curDevice != "")
            {
                sArg = "-s " + curDevice + " " + sArg;
            }

            printText(exe + " " + sArg);
            startAdbWorker(exe, sArg, OnInstall_Complete, 10000);
        }

        /// <summary>
        /// Runs on the UI thread once one install has finished, timed out or been skipped. It
        /// prints the outputs, then either starts the next queued path or ends the batch.
        /// </summary>
        private void OnInstall_Complete(string sArg, string result, string err)
        {
            bIsWorking = false;

            if (err != null && err.Length > 0)
            {
                printText(err);
            }

            // "Intalled!" is printed whenever adb gave any standard output, even output that
            // reports a failure.
            if (result != null && result.Length > 0)
            {
                printText(result);
                printText("Intalled!");
            }

            // For example, with three queued paths the index is 1 after the first start, then 2,
            // then 3. At 3 the batch is done.
            if (mWorkingApkCurIdx < mWorkingApkList.Count)
            {
                DoInstallApk((string)mWorkingApkList[mWorkingApkCurIdx]);
                mWorkingApkCurIdx++;
                return;
            }

            
            // Ends the batch: the spinner stops and the queue is emptied, ready for the next
            // starter.
            loadingCircleStop();
            printText("Finished.");

            mWorkingApkCurIdx = 0;
            mWorkingApkList.Clear();
        }

        //선택된 APK 제거
        private void tsbApkUninstall_Click(object sender, EventArgs e)
        {
            if (refuseWhileWorking())
                return;

            int checkedCnt = lvApkList.CheckedItems.Count;
            if (checkedCnt == 0)
            {
                printText("No file seleced.");
                return;
            }

            
                // The confirmation uses the checked count. The queue then gets each row's
                // package-name cell, which may be blank.
                string msg = checkedCnt + "개의 선택된 apk를 제거하시겠습니까?";
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    msg = "Do you really want to uninstall " + checkedCnt + " apks?";
                }

                if (DialogResult.Yes == MessageBox.Show(msg,
                    "Uninstall APK", MessageBoxButtons.YesNo))
                {
                    mWorkingApkCurIdx = 0;
                    mWorkingApkList.Clear();
                    foreach (ListViewItem item in lvApkList.CheckedItems)
                    {
                        // Package names come from the package column, which the aapt reads fill
                        // in. Rows not read yet add an empty name, and DoUninstallApk skips it.
                        mWorkingApkList.Add(item.SubItems[chPackName.Index].Text);
                    }

                    loadingCircleStart();
                    DoUninstallApk((string)mWorkingApkList[mWorkingApkCurIdx]);
                    mWorkingApkCurIdx++;
                }
            
        }

        /// <summary>
        /// Builds and starts one "adb uninstall" run with a 10-second watchdog. An empty package
        /// name is skipped through a queued completion, so the batch still moves on.
        /// </summary>
        private void DoUninstallApk(string packageName)
        {
            if (packageName == null || packageName.Length == 0)
            {
                //the next one goes on once the caller has moved the index
                this.BeginInvoke(new MethodInvoker(() => OnUninstall_Complete(packageName, "", "")));
                return;
            }

            // Path.GetFileName leaves a package name without path separators unchanged.
            printText(Path.GetFileName(packageName) + " package being removed...");

            bIsWorking = true;

            string exe = Utils.ADB_EXE;
            string sArg = "uninstall";

            sArg += " \"" + packageName + "\"";

            if (curDevice != "")
            {
                sArg = "-s " + curDevice + " " + sArg;
            }

            printText(exe + " " + sArg);
            startAdbWorker(exe, sArg, OnUninstall_Complete, 10000);
        }

        /// <summary>
        /// Same flow as OnInstall_Complete: it prints the outputs, then starts the next queued
        /// package or ends the batch.
        /// </summary>
        private void OnUninstall_Complete(string sArg, string result, string err)
        {
            bIsWorking = false;

            if (err != null && err.Length > 0)
            {
                printText(err);
            }

            if (result != null && result.Length > 0)
            {
                printText(result);
                printText("Removed!");
            }

            if (mWorkingApkCurIdx < mWorkingApkList.Count)
            {
                DoUninstallApk((string)mWorkingApkList[mWorkingApkCurIdx]);
                mWorkingApkCurIdx++;
                return;
            }

            loadingCircleStop();
            printText("Finished.");

            mWorkingApkCurIdx = 0;
            mWorkingApkList.Clear();
        }

        /// <summary>
        /// Asks for confirmation, then installs the focused row through lvApkList_DoubleClick.
        /// Passing nulls skips its check-box toggle, and the busy check happens there.
        /// </summary>
        private void menuApkInstall_Click(object sender, EventArgs e)
        {
            if (lvApkList.FocusedItem == null) return;

            string msg = lvApkList.FocusedItem.SubItems[chApkName.Index].Text + "를 설치 할까요?";
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                msg =  "Install " + lvApkList.FocusedItem.SubItems[chApkName.Index].Text + " apks?";
            }

            if (DialogResult.Yes == MessageBox.Show(msg, "Uninstall APK", MessageBoxButtons.YesNo))
            {
                lvApkList_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// Uninstalls only the focused row's package, through a one-entry queue, without starting
        /// the spinner.
        /// </summary>
        private void menuApkUninstall_Click(object sender, EventArgs e)
        {
            if (lvApkList.FocusedItem == null) return;

            if (refuseWhileWorking())
                return;

            string msg = lvApkList.FocusedItem.SubItems[chPackName.Index].Text + "를 제거 하시겠습니까?";
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                msg = "Remove " + lvApkList.FocusedItem.SubItems[chPackName.Index].Text + "?";
            }

            if (DialogResult.Yes == MessageBox.Show(msg, "Uninstall APK", MessageBoxButtons.YesNo))
            {
                mWorkingApkCurIdx = 0;
                mWorkingApkList.Clear();
                mWorkingApkList.Add(lvApkList.FocusedItem.SubItems[chPackName.Index].Text);
                DoUninstallApk((string)mWorkingApkList[mWorkingApkCurIdx]);
                mWorkingApkCurIdx++;
            }
        }
        #endregion

        #region Apk Infomation
        //Apk Info
        private void tsbApkInfo_Click(object sender, EventArgs e)
        {
            // Runs aapt on the focused row's file right away, on the UI thread, and shows the
            // parsed fields along with the full raw dump in a separate window.
            if (lvApkList.FocusedItem == null) return;

            ApkInfo info = getApkInfo(lvApkList.FocusedItem.SubItems[chPath.Index].Text);
            if (info == null)
            {
                MessageBox.Show("Cannot read apk dump.", "APK file info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            SimpleTextForm frm = new SimpleTextForm(info.ToString());
            frm.Text = "APK Info - " + lvApkList.FocusedItem.SubItems[chApkName.Index].Text;
            frm.Show();
            
        }
        #endregion

        #region Drag List Template methods
        
        //목록 추가
        private void tsbListAdd_Click(object sender, EventArgs e)
        {
            // The first InitialDirectory is replaced a few lines down by the last folder used, or
            // "C:\" when none is saved.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = "apk 파일 (*.apk)|*.apk|모든 파일 (*.*)|*.*";
            dlg.Multiselect = true;
            dlg.InitialDirectory = DreamyUtils.Reg.SettingValue_GET("SetApkBowl_RecentFolder", "C:\\");
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                //최근 폴더 저장
                DreamyUtils.Reg.SettingValue_SET("SetApkBowl_RecentFolder", Path.GetDirectoryName(dlg.FileNames[0]));

                foreach (string pathname in dlg.FileNames)
                {
                    // Each chosen file is read with aapt now. The filter still lets non-APK files
                    // through, and for those the package columns stay blank.
                    lvApkList_Add("", pathname, false, true);
                }

                SaveApkList();
            }
        }

        //선택된 목록 제거
        private void tsbListDelete_Click(object sender, EventArgs e)
        {
            // Works on the checked rows, not the selected row. A single checked row is removed
            // without asking.
            int checkedCnt = lvApkList.CheckedIndices.Count;
            if (checkedCnt == 0)
            {
                return;
            }

            if (checkedCnt > 1)
            {
                if (DialogResult.Yes != MessageBox.Show("Remove select " + checkedCnt + " item(s)?", "APK Bowl", MessageBoxButtons.YesNo))
                {
                    return;
                }
            }

            // Rows are removed from the highest checked index down, so the lower indices still
            // point at the right rows. For example, with rows 1 and 3 checked, row 3 goes first
            // and then row 1.
            for (int i = lvApkList.CheckedIndices.Count - 1; i >= 0; i--)
            {
                int idx = lvApkList.CheckedIndices[i];
                lvApkList.Items.RemoveAt(idx);
            }

            SaveApkList();
        }

        //모든 목록 제거
        private void tsbListClearAll_Click(object sender, EventArgs e)
        {
            // Clearing also saves an empty list file, so the list stays empty after a restart.
            if (DialogResult.Yes == MessageBox.Show("Clear all list?", "APK Bowl", MessageBoxButtons.YesNo))
            {
                lvApkList.Items.Clear();
                SaveApkList();
            }
        }

        private void tsbListSelectAll_Click(object sender, EventArgs e)
        {
            lvApkList_CheckAll(true);
        }
        
        private void tsbListSelectNone_Click(object sender, EventArgs e)
        {
            lvApkList_CheckAll(false);
        }

        /// <summary>
        /// Sets the check box on every row, whether or not its file exists.
        /// </summary>
        private void lvApkList_CheckAll(bool bChecked)
        {
            for (int i = 0; i < lvApkList.Items.Count; i++)
            {
                lvApkList.Items[i].Checked = bChecked;
            }
        }

        #endregion

        #region ADB Background worker
        /// <summary>
        /// Creates the adb worker and its watchdog. The timer joins the form's components
        /// container, so it is disposed with the form. Its 3000 ms interval is replaced whenever
        /// startAdbWorker gets a positive wait time.
        /// </summary>
        private void initAdbBgw()
        {
            bgwAdb = new BackgroundWorker();
            bgwAdb.WorkerSupportsCancellation = true;
            bgwAdb.DoWork += new DoWorkEventHandler(bgwAdb_DoWork);
            bgwAdb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwAdb_RunWorkerCompleted);

            timerBgwWatcher = new Timer(components);
            timerBgwWatcher.Interval = 3000;
            timerBgwWatcher.Tick += new EventHandler(timerBgwWatcher_Tick);

            mShellLib = new ShellLib();
        }

        /// <summary>
        /// Runs on a worker thread. It sends only sBgwArg to ShellLib.ExecueteADB and leaves the
        /// outputs in the shared fields for the completion handler to read.
        /// </summary>
        private void bgwAdb_DoWork(object sender, DoWorkEventArgs e)
        {
            if (mShellLib == null)
            {
                mShellLib = new ShellLib();
            }

            mShellLib.ExecueteADB(sBgwArg, out sBgwResult, out sBgwError);
        }

        private void bgwAdb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The watchdog is stopped first so it cannot tick again and kill a later run.
            timerBgwWatcher.Stop();

            if (e.Error != null)
            {
                printText(e.Error.Message);
                adbEventHandler(sBgwArg, "", "Error");
                return;
            }

            // A cancelled run is reported to the callback as a "Time Out." error with no output. A
            // normal run passes along the captured output and error text.
            if (e.Cancelled)
            {
                printText("ADB Canceled");
                if (adbEventHandler != null) adbEventHandler(sBgwArg, "", "Time Out.");
            }
            else
            {
                if (adbEventHandler != null) adbEventHandler(sBgwArg, sBgwResult, sBgwError);
            }
        }

        /// <summary>
        /// Fires only when a run has gone past its wait time.
        /// </summary>
        private void timerBgwWatcher_Tick(object sender, EventArgs e)
        {
            stopAdbWorker();
        }
        #endregion

        #region Background Worker
        /// <summary>
        /// Stores the arguments and callback in shared fields, arms the watchdog when waitTimeMsec
        /// is positive, and starts the worker. A run still busy at this point is stopped first,
        /// because the shared fields allow only one run at a time.
        /// </summary>
        public void startAdbWorker(string exe, string sArg, AdbEventHandler handler, int waitTimeMsec)
        {
            if (bgwAdb == null)
            {
                initAdbBgw();
            }
            if (bgwAdb.IsBusy)
            {
                stopAdbWorker();
            }

            adbEventHandler = handler;

            sExe = exe;
            sBgwArg = sArg;
            if (waitTimeMsec > 0)
            {
                timerBgwWatcher.Interval = waitTimeMsec;
                timerBgwWatcher.Start();
            }
            bgwAdb.RunWorkerAsync();
        }

        /// <summary>
        /// Kills the running shell process, then cancels and disposes the worker and puts a fresh
        /// one in its place with the same handlers, so the next start never finds a busy worker.
        /// </summary>
        public void stopAdbWorker()
        {
            mShellLib.Kill();

            bgwAdb.CancelAsync();
            bgwAdb.Dispose();

            bgwAdb = new BackgroundWorker();
            bgwAdb.WorkerSupportsCancellation = true;
            bgwAdb.DoWork += new DoWorkEventHandler(bgwAdb_DoWork);
            bgwAdb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwAdb_RunWorkerCompleted);
        }

        #endregion

        /// <summary>
        /// Disables "uninstall" in the context menu when the focused row has no package name. With
        /// no focused row, the items keep their last state.
        /// </summary>
        private void cmenuApkList_Opening(object sender, CancelEventArgs e)
        {
            if (lvApkList.FocusedItem == null) return;

            string packName = lvApkList.FocusedItem.SubItems[chPackName.Index].Text;

            if (packName == null || packName.Length == 0)
            {
                menuApkUninstall.Enabled = false;
                return;
            }

            menuApkUninstall.Enabled = true;
        }

        private void loadingCircleStart()
        {
            // Visible and Active are set together, so a hidden spinner never keeps animating.
            loadingCircle.Visible = loadingCircle.Active = true;
        }

        private void loadingCircleStop()
        {
            loadingCircle.Visible = loadingCircle.Active = false;
        }

        /// <summary>
        /// Set when a read is asked for while bgwReader is busy. bgwReader_RunWorkerCompleted then
        /// starts one more read with the current list.
        /// </summary>
        bool bApkInfoReread = false;

        private void startApkInfoReader()
        {
            // A reader still busy with the old list keeps its arrays and reads the new list once
            // it has ended.
            if (bgwReader.IsBusy)
            {
                bApkInfoReread = true;
                return;
            }
            // The paths are copied into plain arrays so the worker thread never touches the
            // ListView. The info array is cleared, so entries that fail to read stay null.
            int len = lvApkList.Items.Count;
            _apkFileList = new string[len];
            _apkInfoList = new ApkInfo[len];

            for (int i = 0; i < len; i++)
            {
                _apkFileList[i] = lvApkList.Items[i].SubItems[chPath.Index].Text;
            }

            bgwReader.RunWorkerAsync();
        }

        #region Backgrondworker Methods
        /// <summary>
        /// Runs aapt for each copied path off the UI thread and stores the results at the same
        /// index. It then blocks on Invoke while the UI thread writes them into the rows and stops
        /// the spinner.
        /// </summary>
        private void bgwReader_DoWork(object sender, DoWorkEventArgs e)
        {
            string strApkFile = "";
            int len = _apkFileList.Length;

            pMain.StatusText = "Reading APK Info...";

            for (int i = 0; i < len; i++)
            {
                strApkFile = _apkFileList[i];

                // Missing files and failed reads leave a null entry, and that row's columns keep
                // whatever they already show.
                if (File.Exists(strApkFile))
                {
                    ApkInfo apkInfo = getApkInfo(strApkFile);
                    if (apkInfo != null)
                    {
                        _apkInfoList[i] = apkInfo;
                    }
                }
                
            }

            this.Invoke(
                        new MethodInvoker(() => {
                            LoadApkList_UpdateApkInfo();
                            loadingCircleStop();
                        })
                        );
        }

        //thread UI invoked
        private void LoadApkList_UpdateApkInfo()
        {
            // Copies the results into the rows on the UI thread. The row count is taken fresh
            // because the list may have been cleared or reloaded since the paths were copied.
            int len = _apkFileList.Length;
            int count = lvApkList.Items.Count;

            for (int i = 0; i < len; i++)
            {
                // If the list shrank in the meantime, say from 5 rows to 3, the update stops after
                // index 2.
                if (i >= count)
                    return;

                ListViewItem item = lvApkList.Items[i];

                //간혹 apk파일 리스트 순서가 제 각각 들쑥날쑥하게 바뀔 경우
                //파일 경로가 틀려질 수 있기 때문에 확인해준다.
                if (item.SubItems[chPath.Index].Text == _apkFileList[i])
                {
                    // A row is updated only when its path still matches the one read, so a result
                    // is never written onto a different file's row after sorting or reloading.
                    ApkInfo apkInfo = _apkInfoList[i];
                    if (apkInfo != null)
                    {
                        item.SubItems[chPackName.Index].Text = apkInfo.package.name;
                        item.SubItems[chPackVer.Index].Text = apkInfo.package.versionName;
                        item.SubItems[chAppName.Index].Text = apkInfo.app_label;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the package details on the UI thread through Invoke, after a short pause.
        /// </summary>
        private void bgwReader_DoWork_old(object sender, DoWorkEventArgs e)
        {
            pMain.StatusText = "Reading APK Info...";

            System.Threading.Thread.Sleep(100);
            this.Invoke(
                        new MethodInvoker(() => {
                            LoadApkList_ReadApkInfo();
                        })
                        );
        }

        /// <summary>
        /// Runs aapt on every row's file in order and writes the result straight into that row. It
        /// reports the running row count to bgwReader as the progress value.
        /// </summary>
        private void LoadApkList_ReadApkInfo()
        {
            string packageName = "";
            string packageVersion = "";
            string appName = "";
            string apkName = "";

            int cnt = 0;

            foreach (ListViewItem item in lvApkList.Items)
            {
                apkName = item.SubItems[chPath.Index].Text;

                if (File.Exists(apkName))
                {
                    ApkInfo apkInfo = getApkInfo(apkName);
                    if (apkInfo != null)
                    {
                        //update
                        packageName = apkInfo.package.name;
                        packageVersion = apkInfo.package.versionName;
                        appName = apkInfo.app_label;

                        item.SubItems[chPackName.Index].Text = packageName;
                        item.SubItems[chPackVer.Index].Text = packageVersion;
                        item.SubItems[chAppName.Index].Text = appName;
                    }
                }

                cnt++;
                bgwReader.ReportProgress(cnt);
            }
        }

        /// <summary>
        /// Prints the outcome, resets the status text, and runs the read again if the list changed
        /// while this one was busy.
        /// </summary>
        private void bgwReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                pMain.printText(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                pMain.printText("Reading apk info was canceled.");
            }
            else
            {
                pMain.printDebug("Reading apk info complete.");
            }

            pMain.StatusText = "Ready"; 
            // The flag is cleared before restarting so only one extra read runs, however many
            // requests came in while busy.
            if (bApkInfoReread)
            {
                bApkInfoReread = false;
                loadingCircleStart();
                startApkInfoReader();
            }
        }

        private void bgwReader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage holds a row count passed to ReportProgress, not a percentage, so
            // it is shown as the number of rows read.
            pMain.StatusText = "Reading APK Info...(" + e.ProgressPercentage + ")"; 
        }

        #endregion
    }
}
