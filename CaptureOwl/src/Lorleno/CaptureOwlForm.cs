/*
 * Drives an Android device over adb from a form: commands run one at a time on a background
 * worker, and results come back to callbacks on the UI thread. executeAdbCmd strips a leading "adb
 * " from each line, marks the form busy and starts the worker with a 7000 ms watchdog that is
 * restarted before each command. The worker invokes the batch's AdbEventHandler after every
 * command and once more at the end with "Batch_Complete", or with a "Time Out." error after
 * cancellation. Screen captures are pulled to a local PNG and shown in pbScreen. Clicks and drags
 * on pbScreen are scaled back to device pixels and sent as tap or swipe commands, each prefixed
 * with "-s serial" when a device is connected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;

namespace Lorleno
{
    public partial class CaptureOwlForm : Form
    {
        /// <summary>
        /// One instance is shared by every worker; stopAdbWorker calls its Kill to end the command
        /// in flight.
        /// </summary>
        ShellLib mShellLib;

        /// <summary>
        /// Set by loadCommands, including to null when the boxes are cleared.
        /// </summary>
        DebugAssistCmd curCmd;
        UpdateChecker updateChecker;

        /// <summary>
        /// Worker callback: sArg is the device prefix plus the command, sResult is that command's
        /// output, and sError is its error text; the end-of-batch calls pass sBgwArg with
        /// "Batch_Complete" as result, or an empty result with "Time Out." as error.
        /// </summary>
        private delegate void AdbEventHandler(string sArg, string sResult, string sError);

        /// <summary>
        /// Device resolution that pbScreen stands for; pbScreen_GetPos divides by the picture box
        /// size and multiplies by these, so they must change together with pbScreen's size, as
        /// btnScrSizeApply_Click does.
        /// </summary>
        int pbScreenW;
        int pbScreenH;
        /// <summary>
        /// Becomes true after the first parsed wm size reply; until then every finished screen
        /// refresh queries the size again.
        /// </summary>
        bool bWmSizeUpdated;
        string _msg;

        bool bPicRotated;
        /// <summary>
        /// Setting the flag also shows or hides the ROTATED label, so the two stay in step;
        /// pbScreen_GetPos reads it to undo the display rotation.
        /// </summary>
        bool isPicRotated
        {
            get
            {
                return bPicRotated;
            }
            set
            {
                bPicRotated = value;
                lbRotated.Visible = value;
            }
        }

        /// <summary>
        /// Counts shareware ticks; the tick that finds it above 1 closes the form, so the third
        /// tick (count 0, 1, then 2), which is about 30 minutes with the 10-minute interval
        /// CheckLicenseKey sets.
        /// </summary>
        int nSharewareWatchCount = 0;

        /// <summary>
        /// The busy state is kept in the buttons: it reads true while Start is disabled, and
        /// setting it enables Start and Stop opposite each other and starts or stops the spinner.
        /// executeAdbCmd refuses new batches while it is true.
        /// </summary>
        bool isRunning { get { return !btnDoit.Enabled; } set { btnStop.Enabled = value; btnDoit.Enabled = !value; if (value) loadingCircleStart(); else loadingCircleStop(); } }

        /// <summary>
        /// Empty means commands are sent without any -s option; tsbRefresh_Complete checks it
        /// against each refreshed list.
        /// </summary>
        public string curDevice = "";                 //현재 연결된 기기의 시리얼번호
        public string StatusText { get { return tslStatus.Text; } set { tslStatus.Text = value; } }
        /// <summary>
        /// Empty text gives 0, and text that fails to parse also leaves 0, so callers treat 0 as
        /// unknown; " 1080 " parses to 1080 after Trim.
        /// </summary>
        public int ScreenW { get { if (tbScreenW.Text.Length == 0) return 0; int w = 0; try { w = int.Parse(tbScreenW.Text.Trim()); } catch (Exception e) { printException(e); } return w; } set { tbScreenW.Text = value.ToString(); } }
        /// <summary>
        /// Same parsing rules as ScreenW, for the height box.
        /// </summary>
        public int ScreenH { get { if (tbScreenH.Text.Length == 0) return 0; int h = 0; try { h = int.Parse(tbScreenH.Text.Trim()); } catch (Exception e) { printException(e); } return h; } set { tbScreenH.Text = value.ToString(); } }

        /// <summary>
        /// Queried by CheckLicenseKey at load and again on each shareware tick.
        /// </summary>
        public CheckLicense mLicense = new CheckLicense();

        // ### BackgroundWorker
        private System.ComponentModel.BackgroundWorker bgwAdb;
        /// <summary>
        /// Watchdog on the UI thread: if it fires before being stopped or restarted, its Tick stops
        /// the worker. It is created in components, so it is disposed with the form.
        /// </summary>
        private System.Windows.Forms.Timer timerBgwWatcher;
        /// <summary>
        /// Replaced by each startAdbWorker call; the worker and bgwAdb_RunWorkerCompleted read this
        /// field at the moment they call back, not the value it had when their batch began.
        /// </summary>
        private AdbEventHandler adbEventHandler;
        /// <summary>
        /// Commands of the current batch without the leading "adb "; DoWork reads the field when it
        /// starts.
        /// </summary>
        private string[] sBgwArgList;
        /// <summary>
        /// Passed as sArg in the end-of-batch callbacks.
        /// </summary>
        private string sBgwArg = "";

        /// <summary>
        /// A relative path, so the capture lands in the current directory; Refresh, the display and
        /// Save all use this one file.
        /// </summary>
        string capDataFile = "./PussCap.png";
        /// <summary>
        /// Local file of the predefined Screen Capture command, timestamped per run;
        /// OnCapture_Complete moves it away and clears this after a successful save.
        /// </summary>
        string _capFileName = "";

        public CaptureOwlForm()
        {
            // Must run first: initAdbBgw puts its timer into components and loadEnglishControl
            // changes designer controls.
            this.InitializeComponent();
            mShellLib = new ShellLib();
            this.initAdbBgw();
            this.loadEnglishControl();
            updateChecker = new UpdateChecker();

            pbScreenW = pbScreenH = 0;
            bWmSizeUpdated = false;
            tbTextInput.Inititialize("CaptureOwl", "RecentTextInput");
        }

        public bool bWithLorleno = false;
        string FORM_NAME = "";
        private void CaptureOwlForm_Load(object sender, EventArgs e)
        {
            FORM_NAME = this.Text;
            Text = FORM_NAME + " v" + BuildInfo.getVersion2();                // 폼 캡션 표시 문자열

            // Index 0 is the designer's "ADB device list" placeholder, which tsbConnect_Click
            // refuses to connect.
            tscbDevices.SelectedIndex = 0;


            tbDesc.Text = "OS 버전에 따라 루팅후 가능합니다.";

            // The adb executable name is copied from the other program's settings only while a
            // process with this name is running.
            if (DreamyUtils.App.IsProcessOpen("Zooo"))
            {
                // Zooo의 adb 실행파일명 연동
                string OldAppName = DreamyUtils.Reg.AppName;
                // The settings app name is switched for this single read and restored right after,
                // so this form's later setting reads and writes use the previous name again.
                DreamyUtils.Reg.AppName = "Zooo";
                string adb_exe = DreamyUtils.Reg.SettingValue_GET("SetPuss_AdbExeCmd", "adb.exe");
                DreamyUtils.Reg.AppName = OldAppName;

                string msg = "Zooo가 실행되어 adb 실행파일명을 동기화 합니다. -> " + adb_exe;
                if (!DreamyUtils.Str.IsKoreanSystem())
                    msg = "Zooo is running. ADB execution name is synced. -> " + adb_exe;
                // A non-default executable name is written to the log; the default "adb.exe" goes
                // only to printDebug.
                if (adb_exe != "adb.exe")
                    printText(msg);
                else
                    printDebug(msg);
                // ADB_EXE is set through the class name, so it is static and applies to every
                // ShellLib instance.
                ShellLib.ADB_EXE = adb_exe;

                bWithLorleno = true;
            }

            // CheckLicenseKey returns false only in its branch that is neither available nor
            // shareware, after showing its message box.
            if (!CheckLicenseKey())
                Close();
        }

        public void loadEnglishControl()
        {
            // Only a non-Korean system changes these texts; on a Korean system the designer texts
            // stay.
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                groupBox2.Text = "Screen Capture";
                groupBox3.Text = "Input Text";
                this.toolTip1.SetToolTip(this.tbTextInput, "Input Text");

                tbDesc.Text = "You may capture after rooting device on some Android OS.";
                btnRooting.Text = "Rooting";
            }
        }

        private void CaptureOwlForm_Shown(object sender, EventArgs e)
        {
            // Seeds both the size boxes and the click mapping with 720x1280 before any device is
            // read; pbScreen keeps its designer size until btnScrSizeApply_Click runs.
            ScreenW = 720;
            ScreenH = 1280;
            pbScreenW = 720;
            pbScreenH = 1280;
            // Starts the first device-list refresh as soon as the form is visible.
            tsbRefreshDevices_Click(sender, e);
        }

        private void CaptureOwlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void loadCaptureCmd()
        {
            // The three lines capture on the device, pull the file to the local folder and delete
            // it from the device.
            DebugAssistCmd cmd = new DebugAssistCmd("Predefined", "Screen Capture", "화면을 캡쳐합니다.\r\nM OS 이후로는 루팅되어야 동작 합니다.",
            "adb shell screencap -p /sdcard/PussCap.png \r\nadb pull /sdcard/PussCap.png ./PussCap.png \r\nadb shell rm /sdcard/PussCap.png");
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                // DoItDACmd_Predefined matches cmd.name against "Screen Capture", so the name must
                // stay this string in both languages.
                cmd.name = "Screen Capture";
                cmd.desc = "Save device screen to png.\r\nYou have to root device after M OS.";
            }
            cmd.isFavorite = true;
            // This flag makes DoIt_DebugAssistCmd send the command to DoItDACmd_Predefined instead
            // of running tbCmds as typed.
            cmd.isPreDefined = true;
            loadCommands(cmd);
        }

        /// <summary>
        /// Three outcomes: an available license passes with no timer, shareware passes and starts
        /// the close-down timer, and anything else shows a message and returns false so Load closes
        /// the form.
        /// </summary>
        private bool CheckLicenseKey()
        {
            if (!mLicense.IsAvailable())
            {
                if (mLicense.IsShareware())
                {
                    // Overrides the designer's one-minute interval: 1000 ms x 60 x 10 = 600000 ms,
                    // ten minutes per tick.
                    timerShareware.Interval = 1000 * 60 * 10;

                    printText("[Shareware version] 20 min time limit.");

                    // start shareware watcher
                    timerShareware.Start();
                }
                else
                {
                    string msg = "Zooo에서 라이센스 등록을 마쳐주세요.\r\nShareware는 시간제한이 있으며, 정품등록을 하시면 제한없이 사용하실 수 있습니다.";
                    if (!DreamyUtils.Str.IsKoreanSystem())
                    {
                        msg = "Please execute zooo first. Shareware has time limitation.\r\nYou can use full functions on registered version.";
                    }
                    MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        private void timerShareware_Tick(object sender, EventArgs e)
        {
            // Once the license no longer reports shareware, ticks change nothing.
            if (!mLicense.IsShareware())
                return;

            if (nSharewareWatchCount > 1)
            {
                // The timer is disabled before the modal message box, because a Forms timer keeps
                // ticking while that box runs its own message loop.
                timerShareware.Enabled = false;

                string msg = "Shareware 사용시간이 만료되었습니다.\r\n프로그램을 다시 시작해 주세요!!\r\n정품등록을 하시면 제한없이 사용하실 수 있습니다.";
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    msg = "Sorry, Shareware has 2 hour time limit.\r\nPlease restart program.\r\nYou can use full functions on registered version.";
                }
                MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();       // close
            }
            nSharewareWatchCount++;
        }

        private void btnDoIt_Click(object sender, EventArgs e)
        {
            if (tbCmds.Text == "")
                return;

            // Splits on '\n' only; executeAdbCmd removes any '\r' left from Windows line breaks.
            string[] sAdbCmdList = tbCmds.Text.Split('\n');         // 입력된 명령어들을 리스트로 변환.
            executeAdbCmd(sAdbCmdList);
        }

        public void DoIt_DebugAssistCmd(DebugAssistCmd cmd)
        {
            if (cmd == null)
                return;

            // Predefined commands take their own path; any other command runs the current tbCmds
            // text, not cmd.cmd.
            if (cmd.isPreDefined)
            {
                DoItDACmd_Predefined(cmd);
                return;
            }

            string[] sAdbCmdList = tbCmds.Text.Split('\n');
            executeAdbCmd(sAdbCmdList);
        }

        void DoItDACmd_Predefined(DebugAssistCmd cmd)
        {
            // Only "Screen Capture" is handled; any other predefined name does nothing.
            if (cmd.name == "Screen Capture")
            {
                // Each capture gets its own local name built from the pattern yyyyMMdd_HHmmss.
                _capFileName = "./PussCap_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png";
                // The quotes go into the adb command text only, so _capFileName itself stays
                // unquoted for File.Exists and File.Move.
                tbCmds.Text = cmd.cmd.Replace("./PussCap.png", "\"" + _capFileName + "\"");

                string[] sAdbCmdList = tbCmds.Text.Split('\n');
                // OnCapture_Complete runs after each command and once more when the batch ends.
                executeAdbCmd(sAdbCmdList, OnCapture_Complete);
            }
        }

        private void OnCapture_Complete(string sArg, string result, string err)
        {
            // Per-command errors and output are logged; the file is handled only in the
            // end-of-batch call.
            if (err != "")
                printResult(err);

            if (result == "Batch_Complete")
            {
                if (File.Exists(_capFileName))
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    saveFileDialog1.Filter = "PNG (*.png)|*.png|모든 파일 (*.*)|*.*";
                    // The folder saved under this key replaces the Personal folder set two lines
                    // above.
                    saveFileDialog1.InitialDirectory = DreamyUtils.Reg.SettingValue_GET("SetApkBowl_RecentFolder", "C:\\");
                    saveFileDialog1.FileName = Path.GetFileName("PussCap_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        string path = saveFileDialog1.FileName;

                        DreamyUtils.Reg.SettingValue_SET("SetApkBowl_RecentFolder", Path.GetDirectoryName(path));

                        try
                        {
                            // File.Move throws when the destination exists, so a file the user
                            // chose to overwrite is deleted first; the moved file is then opened
                            // with its associated program.
                            if (File.Exists(path))
                                File.Delete(path);
                            File.Move(_capFileName, path);
                            System.Diagnostics.Process.Start(path);
                        }
                        catch (Exception ex)
                        {
                            printResult(ex.Message);
                        }
                        // Cleared only after OK; on Cancel the file stays under this name until
                        // the next capture replaces it.
                        _capFileName = "";
                    }
                }
            }
            else if (result != "")
            {
                try
                {
                    if (result.Length > 0)
                        printResult(result.Replace("\r\n", "\n"));
                    printResult("Done.");
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The worker replacement inside stopAdbWorker lets a new batch start at once; the
            // replaced worker's completion event can still reach bgwAdb_RunWorkerCompleted later.
            stopAdbWorker();
            isRunning = false;
        }

        public void printText(String str)
        {
            // Plain log lines go through the colored overload in black.
            printResult(str, Color.Black);
        }

        public void printDebug(String str)
        {
        }

        public void printException(Exception ex)
        {
        }

        #region BackgroundWorker mechanism

        /// <summary>
        /// Sets up the first worker; stopAdbWorker repeats this same event wiring for each
        /// replacement, so a change here must be made there too.
        /// </summary>
        private void initAdbBgw()
        {
            bgwAdb = new System.ComponentModel.BackgroundWorker();
            bgwAdb.WorkerSupportsCancellation = true;
            bgwAdb.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwAdb_DoWork);
            bgwAdb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwAdb_RunWorkerCompleted);

            timerBgwWatcher = new System.Windows.Forms.Timer(components);
            // This default is overwritten by each startAdbWorker call with a positive wait and
            // then reused by the per-command restarts in DoWork.
            timerBgwWatcher.Interval = 3000;      // 3000미리 초후에 삭제함
            timerBgwWatcher.Tick += new EventHandler(timerBgwWatcher_Tick);
        }

        /// <summary>
        /// Runs off the UI thread, so every control access goes through Invoke, which blocks until
        /// the UI thread has run the delegate.
        /// </summary>
        private void bgwAdb_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Built once per batch from curDevice, so a device change mid-batch applies only to
            // the next batch; serial "abc" gives "-s abc shell wm size".
            string setDevice = "";
            if (curDevice != "")
                setDevice = "-s " + curDevice + " ";

            MethodInvoker printDelegate = null;
            MethodInvoker handlerDelegate = null;

            string adbArg;
            // This run's own results: a stopped worker may still end its command while a new batch runs.
            string sBgwResult = "", sBgwError = "";
            foreach (string arg in sBgwArgList)
            {
                // Stop and the watchdog cancel the rest of the batch.
                if (((System.ComponentModel.BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                adbArg = arg;
                // Empty entries are skipped without restarting the watchdog.
                if (adbArg == null || adbArg.Length == 0)
                    continue;

                // Each delegate is built once and reused. It reads adbArg, sBgwResult and sBgwError
                // when it runs, and Invoke is synchronous, so each call sees the current command's
                // values.
                if (printDelegate == null)
                {
                    printDelegate = delegate() { printResult(">> adb " + setDevice + adbArg, Color.Blue); };
                }
                Invoke(printDelegate);
                // The watchdog restarts before every command, so the timeout applies to each
                // command rather than to the whole batch. Its timer belongs to the UI thread.
                Invoke((MethodInvoker)delegate { timerBgwWatcher_Refresh(timerBgwWatcher.Interval); });
                // Blocks until this adb call returns or Kill ends it; the outputs go into this
                // run's own locals.
                mShellLib.ExecueteADB(setDevice + adbArg, out sBgwResult, out sBgwError);

                if (adbEventHandler != null)
                {
                    if (handlerDelegate == null)
                    {
                        handlerDelegate = delegate() { adbEventHandler(setDevice + adbArg, sBgwResult, sBgwError); };
                    }
                    Invoke(handlerDelegate);
                }
            }
        }

        private void bgwAdb_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A worker that stopAdbWorker replaced stays silent while a newer batch runs.
            if (sender != bgwAdb && bgwAdb.IsBusy)
                return;
            // Runs on the UI thread, so the watchdog can be stopped here directly.
            timerBgwWatcher.Stop();
            // The batch has ended, however it ended; Stop and the watchdog have already done this.
            isRunning = false;

            // On an error the log box is replaced by the message and no end-of-batch callback is
            // made, so a handler waiting for "Batch_Complete" is not called.
            if (e.Error != null)
            {
                printText(e.Error.Message);
                rtbText.Text = e.Error.Message;
                return;
            }
            else if (e.Cancelled)
            {
                printText("ADB Canceled");
                if (adbEventHandler != null)
                {
                    // DoWork sets Cancel only when it sees the request between commands, so this
                    // branch is reached only if Stop or the watchdog came before the last command.
                    adbEventHandler(sBgwArg, "", "Time Out.");
                }
            }
            else
            {
                if (adbEventHandler != null)
                {
                    // This sentinel result is how each handler tells the end of a batch that
                    // finished without cancellation.
                    adbEventHandler(sBgwArg, "Batch_Complete", "");
                }
            }
        }

        private void timerBgwWatcher_Refresh(int waitTimeMsec)
        {
            // Stopping before starting resets the countdown, so every call gives the command a
            // full interval; a wait of 0 leaves the watchdog stopped.
            timerBgwWatcher.Stop();
            if (waitTimeMsec == 0)
                return;
            timerBgwWatcher.Interval = waitTimeMsec;
            timerBgwWatcher.Start();
        }

        private void timerBgwWatcher_Tick(object sender, EventArgs e)
        {
            // Fires on the UI thread when a single command has run longer than the interval.
            stopAdbWorker();
        }

        /// <summary>
        /// timeout provides implicit cancellation if nonzero time is specified
        /// </summary>
        private void startAdbWorker(string[] sArgList, AdbEventHandler handler, int waitTimeMsec)
        {
            // RunWorkerAsync throws on a busy worker, so a running one is stopped and replaced
            // first.
            if (bgwAdb.IsBusy)
            {
                stopAdbWorker();
            }

            // Both fields are set before the worker starts because DoWork reads them on its own
            // thread.
            adbEventHandler = handler;
            sBgwArgList = sArgList;
            // With 0 or less no watchdog starts here, but DoWork still restarts it before each
            // command with its current interval.
            if (waitTimeMsec > 0)
            {
                timerBgwWatcher.Interval = waitTimeMsec;
                timerBgwWatcher.Start();
            }
            bgwAdb.RunWorkerAsync();
        }

        private void startAdbWorker(string sArg, AdbEventHandler handler, int waitTimeMsec)
        {
            // Wraps one command in a one-element array; unlike executeAdbCmd, it neither strips
            // "adb " nor sets isRunning.
            string[] sTmpArgs = new string[1];
            sTmpArgs[0] = sArg;
            startAdbWorker(sTmpArgs, handler, waitTimeMsec);
        }

        /// <summary>
        /// Clears the busy state first so the buttons come back even if the worker never finishes.
        /// Kill ends the adb process that ExecueteADB is waiting on. Because DoWork checks
        /// CancellationPending only between commands, the worker is replaced with a fresh one with
        /// the same handlers, so a new batch can start at once.
        /// </summary>
        private void stopAdbWorker()
        {
            // 맨처음에 실행 버튼을 다운시 disable 되었던 UI 버튼들을 복구 한다.
            isRunning = false;

            // Kill comes before the cancel request because DoWork only sees CancellationPending
            // after the current command returns.
            mShellLib.Kill();

            bgwAdb.CancelAsync();
            bgwAdb.Dispose();
            // This wiring must match initAdbBgw so the replacement behaves like the first worker.
            bgwAdb = new System.ComponentModel.BackgroundWorker();
            bgwAdb.WorkerSupportsCancellation = true;
            bgwAdb.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwAdb_DoWork);
            bgwAdb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwAdb_RunWorkerCompleted);
        }
        #endregion

        private void executeAdbCmd_CompleteDefault(string sArg, string result, string err)
        {
            // Logs each command's error and output; the "Batch_Complete" call adds nothing.
            if (err != "")
                printResult(err);

            if (result == "Batch_Complete")
            {
                // Exception이 발생하지 않은 상태에서 Complete 되었다는 표시
            }
            else if (result != "")
            {
                try
                {
                    if (result.Length > 0)
                        printResult(result.Replace("\r\n", "\n"));
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        private void executeAdbCmd(String[] sAdbCmdList)
        {
            executeAdbCmd(sAdbCmdList, executeAdbCmd_CompleteDefault);
        }
        
        private void executeAdbCmd(String[] sAdbCmdList, AdbEventHandler handler)
        {
            if (sAdbCmdList == null)
                return;

            // A request that arrives while a batch runs is dropped, not queued, so quick taps
            // during a command are lost.
            if (isRunning)
                return;

            // Writes the batch back into tbCmds so the box shows what is about to run.
            tbCmds.Text = string.Join("\r\n", sAdbCmdList);

            List<string> sAdbArgList = new List<string>();
            for (int i = 0; i < sAdbCmdList.Length; i++)
            {
                // The check is case-insensitive and blank lines are dropped: "ADB shell wm size\r"
                // becomes "shell wm size", while a bare "adb" with no space is kept as it is.
                string cmd = sAdbCmdList[i].Replace("\n", "").Replace("\r", "").Trim();
                if (cmd.ToLower().StartsWith("adb "))
                    cmd = cmd.Substring(4);
                if (cmd.Length > 0)
                    sAdbArgList.Add(cmd);
            }

            // Every batch started here gets a 7000 ms per-command watchdog.
            isRunning = true;
            startAdbWorker(sAdbArgList.ToArray(), handler, 7000);
        }

        private void executeAdbCmd(String sAdbCmd)
        {
            String[] sTmpArgs = new String[1];
            sTmpArgs[0] = sAdbCmd;
            executeAdbCmd(sTmpArgs);
        }
        
        private void executeAdbCmd(String sAdbCmd, AdbEventHandler handler)
        {
            string[] sTmpArgs = new String[1];
            sTmpArgs[0] = sAdbCmd;
            executeAdbCmd(sTmpArgs, handler);
        }

        public void printResult(string str)
        {
            // Each entry starts on a new line, so the log begins with an empty line; moving the
            // caret to the end scrolls the newest text into view.
            rtbText.AppendText("\r\n");
            rtbText.AppendText(str);
            rtbText.SelectionStart = rtbText.TextLength;// 마지막 추가된 문장으로 포지션
            rtbText.ScrollToCaret();
        }

        public void printResult(string str, Color fgcolor)
        {
            // The color is set at the insertion point before the append and then put back, so
            // later plain appends are not tinted.
            Color oldColor = rtbText.SelectionColor;
            rtbText.AppendText("\r\n");
            rtbText.SelectionColor = fgcolor;
            rtbText.AppendText(str);
            rtbText.SelectionColor = oldColor;
            rtbText.SelectionStart = rtbText.TextLength;// 마지막 추가된 문장으로 포지션
            rtbText.ScrollToCaret();
        }
        // ### Debug assistant functions
        private void initCmdTextBox()
        {
            tbDesc.Text = tbCmds.Text = "";
        }

        private void loadCommands(DebugAssistCmd cmd)
        {
            curCmd = cmd;
            // A null command clears both boxes; otherwise its description and command text are
            // shown.
            if (cmd == null)
            {
                initCmdTextBox();
                return;
            }
            tbDesc.Text = cmd.desc;
            tbCmds.Text = cmd.cmd;
        }

        #region 선택된 device를 관리
        private void tsbRefreshDevices_Click(object sender, EventArgs e)
        {
            // The list is cleared first, so if a batch is busy the click only stops it and leaves
            // the list empty; the next click runs "devices" with a 3000 ms watchdog.
            tscbDevices.Items.Clear();
            if (bgwAdb.IsBusy)
            {
                stopAdbWorker();
                return;
            }
            startAdbWorker("devices", tsbRefresh_Complete, 3000);
        }

        // ADB Devices -> 리스트로 보여주기
        private void tsbRefresh_Complete(string sArg, string result, string err)
        {
            // Output "List of devices attached\r\nabc\tdevice\r\n\r\n" splits on '\n' into 4
            // lines; the header line is skipped and only "abc\tdevice\r" has exactly two tab
            // fields, so "abc" is listed whatever its state column says.
            bool bSomethingConnected = false;                       // 하나라도 연결되어 있는게 있는지 확인

            if (err != "")
                printText(err);

            if (result == "Batch_Complete")
            {
            }
            else if (result != "")
            {
                // Output that came with error text is not parsed, so the list then gets the "Not
                // Ready." entry.
                if (err.Length == 0)
                {
                    // Parsing
                    string[] lines = result.Split('\n');
                    if (lines.Length > 2)
                    {
                        for (int i = 1; i < lines.Length; i++)
                        {
                            string[] output_tab = lines[i].Split('\t');
                            if (output_tab.Length == 2)             // Serial \t Device\r\n
                            {
                                tscbDevices.Items.Add(output_tab[0]);
                                bSomethingConnected = true;
                            }
                        }
                    }
                }

                string deviceCnt = "";
                try
                {
                    if (bSomethingConnected)                        // Device가 하나라도 연결되어 있다.
                    {
                        if (tscbDevices.Items.Count > 0)            // 리스트 항목이 최소 1개 이상이다.
                        {
                            // Index 0 is selected first; a connected serial still in the list is
                            // selected again, and a serial that has vanished releases the
                            // connection.
                            tscbDevices.SelectedIndex = 0;
                            if (curDevice != "")                     // 커넥션 해제중이 아닌 경우에만 새로 갱신된 리스트로 curDevice를 검색하여 선택해준다.
                            {
                                int selIdx = tscbDevices.Items.IndexOf(curDevice);
                                if (selIdx == -1)                    // lsit에 curDevice가 없으면 선택 해제 해줌
                                    releaseCurDevice();
                                else
                                    tscbDevices.SelectedItem = curDevice;
                            }
                            // The count shows on the refresh button, such as "[2]"; it stays empty
                            // when nothing is connected.
                            deviceCnt = string.Format("[{0}]", tscbDevices.Items.Count);
                        }
                    }
                    else                                         // Device가 하나도 안붙어 있다.
                    {
                        // Adds a placeholder entry that tsbConnect_Click refuses to connect.
                        tscbDevices.Items.Add("Not Ready.");
                        if (curDevice != "")
                            releaseCurDevice();
                    }
                }
                catch (Exception e2)
                {
                    printException(e2);
                }
                tsbRefresh.Text = deviceCnt;
            }
        }

        private void tsbConnect_Click(object sender, EventArgs e)
        {
            // The button text is the state: "Connect" means no device is bound and "Release" means
            // one is.
            if (tsbConnect.Text == "Connect")       // 커넥트 버튼 클릭
            {
                // The designer's "ADB device list" and the refresh's "Not Ready." placeholders are
                // never selected as a device.
                if (tscbDevices.SelectedItem != null &&
                    tscbDevices.SelectedItem.ToString() != "ADB device list" &&
                    tscbDevices.SelectedItem.ToString() != "Not Ready.")
                {
                    selectCurDevice(tscbDevices.SelectedItem.ToString());

                    tsbConnect.Text = "Release";
                    // The list is locked while connected so the selection cannot drift from
                    // curDevice.
                    tscbDevices.Enabled = false;
                }
            }
            else          // 커넥트 해제 버튼 클릭
            {
                releaseCurDevice();
            }
        }

        private void selectCurDevice(string sDeviceName)
        {
            // An empty serial releases; any other serial at once runs wm size, which also resizes
            // pbScreen through btnScrSizeApply_Click, unless a running batch makes executeAdbCmd
            // drop that request.
            curDevice = sDeviceName;
            if (curDevice == "")
            {
                StatusText = "Device released.";
            }
            else
            {
                StatusText = "[" + curDevice + "] is selected.";
                // 화면 해상도 갱신 -> 물리적인 size
                getDevicePhysicalSize();
            }
        }

        private void releaseCurDevice()
        {
            // After this, commands go without -s and the Connect state and device list come back.
            selectCurDevice("");
            tsbConnect.Text = "Connect";
            tscbDevices.Enabled = true;
        }
        #endregion

        private void loadingCircleStart()
        {
            // Visible and Active are switched together so the spinner shows only while it
            // animates.
            loadingCircle.Visible = loadingCircle.Active = true;
        }

        private void loadingCircleStop()
        {
            loadingCircle.Visible = loadingCircle.Active = false;
        }

        private void pbScreen_UpdateFromFile(string sFileName)
        {
            if (!File.Exists(sFileName)) return;
            try
            {
                Image img = null;
                // Reading through a stream and copying into a new Bitmap leaves no lock on the
                // file after the using blocks, so the next capture can delete and overwrite it.
                using (FileStream fs = new FileStream(sFileName, FileMode.Open))
                using (Image imgTemp = Image.FromStream(fs))
                {
                    img = new Bitmap(imgTemp);
                }
                // Landscape captures are turned to portrait for display, and the flag makes
                // pbScreen_GetPos map clicks back to landscape coordinates.
                if (img.Width > img.Height)
                {
                    pbScreen.Image = RotateImage(img);
                    // RotateImage returns an independent bitmap, so the source can be disposed.
                    img.Dispose();
                    isPicRotated = true;
                }
                else
                {
                    pbScreen.Image = img;
                    isPicRotated = false;
                }
                // StretchImage replaces the designer's Zoom so the image fills pbScreen exactly
                // and clicks map linearly; this relies on btnScrSizeApply_Click having given
                // pbScreen the device's aspect ratio.
                pbScreen.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            catch (Exception e)
            {
                printException(e);
            }
        }

        private Image RotateImage(Image img)
        {
            // Draws img over a white background, which flattens any transparency, then turns the
            // copy 90 degrees clockwise; a 1920x1080 capture comes back 1080x1920.
            Bitmap bmp = new Bitmap(img);
            using (Graphics gfx = Graphics.FromImage(bmp))
            {
                gfx.Clear(Color.White);
                gfx.DrawImage(img, 0, 0, img.Width, img.Height);
            }
            bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            return bmp;
        }

        private void btnGetScrSize_Click(object sender, EventArgs e)
        {
            getDevicePhysicalSize();
        }

        private void getDevicePhysicalSize()
        {
            // The reply goes to getDevicePhysicalSize_Complete, which applies the size when it
            // parses.
            executeAdbCmd("shell wm size", getDevicePhysicalSize_Complete);
        }

        // ADB wm size
        void getDevicePhysicalSize_Complete(string sArg, string result, string err)
        {
            // Every per-command reply is logged; only a parsed size changes the boxes, pbScreen
            // and the click mapping.
            if (err != "")
                printResult(err, Color.Red);

            if (result == "Batch_Complete")
            {
            }
            else if (result != "")
            {
                try
                {
                    if (result.Length > 0)
                        printResult(result.Replace("\r\n", "\n"));

                    int w, h;
                    if (getDevicePhysicalSize_Parse(result, out w, out h))
                    {
                        ScreenW = w;
                        ScreenH = h;
                        // Applies the parsed size at once, resizing pbScreen and the mapping,
                        // before marking the size as known.
                        btnScrSizeApply_Click(null, null);
                        bWmSizeUpdated = true;
                    }
                    else
                    {
                        printResult("Parsing screen size Fail!");
                    }
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                }
            }
        }

        bool getDevicePhysicalSize_Parse(string result, out int w, out int h)
        {
            // Example: "Physical size: 1080x1920\r\n" leaves "1080x1920\r\n" after the first ": ",
            // the split on 'x' gives "1080" and "1920\r\n", and Trim makes them 1080 and 1920.
            int colonPos = result.IndexOf(": ");
            w = h = 0;
            // Fails when there is no ": " or nothing follows it.
            if (colonPos < 0 ||
                result.Length <= colonPos + 2)
                return false;

            try
            {
                string sSizeExpr = result.Substring(colonPos + 2);
                string[] numberSplit = sSizeExpr.Split('x');
                // The parse succeeds only when the text after the first ": " holds exactly one
                // 'x'; any other count returns false.
                if (numberSplit.Length == 2)
                {
                    w = int.Parse(numberSplit[0].Trim());
                    h = int.Parse(numberSplit[1].Trim());
                    return true;
                }
            }
            catch (Exception e)
            {
                printException(e);
            }
            return false;
        }

        private void btnScrSizeApply_Click(object sender, EventArgs e)
        {
            // Both sizes 0 fall back to 720x1280; a single 0 leaves everything as it was.
            if (ScreenW == 0 && ScreenH == 0)
            {
                ScreenW = 720;
                ScreenH = 1280;
            }
            if (ScreenW == 0 || ScreenH == 0)
                return;

            // The 20 px margin leaves room for pbScreen's 10 px offset. At the designer panel size
            // 346x504 the box is 326x484, and 1080x1920 scales by min(0.302, 0.252) = 0.252,
            // giving 272x484.
            Size newSize = ExpandToBound(new Size(ScreenW, ScreenH), new Size(panelScreen.Width - 20, panelScreen.Height - 20));
            pbScreen.Width = newSize.Width;
            pbScreen.Height = newSize.Height;
            // The mapping size is updated together with the box size so clicks scale by the same
            // resolution that set the aspect ratio.
            pbScreenW = ScreenW;
            pbScreenH = ScreenH;
            string msg = string.Format("W: {0} / H: {1}", ScreenW, ScreenH);
            printText("Screen resized to " + msg);
            StatusText = msg;
        }

        static Size ExpandToBound(Size image, Size boundingBox)
        {
            // Scales to fit inside the box while keeping the aspect ratio, growing as well as
            // shrinking; a zero side gives ratio 0 and so a 0x0 result, and the int casts
            // truncate.
            double wRatio = 0, hRatio = 0;
            if (image.Width != 0)
                wRatio = (double)boundingBox.Width / image.Width;
            if (image.Height != 0)
                hRatio = (double)boundingBox.Height / image.Height;
            double ratio = Math.Min(wRatio, hRatio);
            var newSize =
                new Size(
                    (int)(image.Width * ratio),
                    (int)(image.Height * ratio)
                    );
            return newSize;
        }

        Point pbScreen_GetPos(int mouseX, int mouseY)
        {
            // Integer scaling to device pixels: with 1080x1920 shown at 272x484, a click at (136,
            // 242) maps to 136*1080/272 = 540 and 242*1920/484 = 960.
            int resX = mouseX * pbScreenW / pbScreen.Width;
            int resY = mouseY * pbScreenH / pbScreen.Height;

            // Undoes the clockwise display turn by swapping the axes and measuring the new y from
            // pbScreenW; with pbScreenW 1080, a point (1000, 100) becomes (100, 80).
            if (isPicRotated)
            {
                int ox = resX;
                resX = resY;
                resY = pbScreenW - ox;
            }
            return new Point(resX, resY);
        }

        /// <summary>
        /// Drag start in device pixels, recorded on mouse down and used by MouseMove and MouseUp.
        /// </summary>
        bool bPbScreen_MousePressed = false;
        int nMousStartX = 0;
        int nMousStartY = 0;

        private void pbScreen_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = pbScreen_GetPos(e.X, e.Y);
            int posX = pt.X;
            int posY = pt.Y;

            bPbScreen_MousePressed = true;
            nMousStartX = posX;
            nMousStartY = posY;
        }

        private void pbScreen_MouseMove(object sender, MouseEventArgs e)
        {
            Point pt = pbScreen_GetPos(e.X, e.Y);
            int posX = pt.X;
            int posY = pt.Y;

            // A drag counts as a swipe once the squared distance in device pixels exceeds 100,
            // that is more than 10 pixels; shorter moves show only the current point.
            if (bPbScreen_MousePressed && (nMousStartX - posX) * (nMousStartX - posX) + (nMousStartY - posY) * (nMousStartY - posY) > 100)
                StatusText = string.Format("({0}, {1}) -> ({2}, {3})", nMousStartX, nMousStartY, posX, posY);
            else
                StatusText = string.Format("({0}, {1})", posX, posY);
        }

        private void pbScreen_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-button release sends BACK through the same handler as the BACK button
            // instead of a tap.
            if (e.Button == MouseButtons.Right)
            {
                btnKey_Click(btnKeyBack, null);
                return;
            }
            Point pt = pbScreen_GetPos(e.X, e.Y);
            int posX = pt.X;
            int posY = pt.Y;
            // Same threshold as MouseMove: a move from (100,100) to (106,108) has squared distance
            // 36 + 64 = 100, not above 100, so it is sent as a tap at the release point.
            if (bPbScreen_MousePressed && (nMousStartX - posX) * (nMousStartX - posX) + (nMousStartY - posY) * (nMousStartY - posY) > 100)
            {
                sendSwipe(nMousStartX, nMousStartY, posX, posY);
            }
            else
            {
                sendTapEvent(posX, posY);
            }
            bPbScreen_MousePressed = false;
        }

        void sendTapEvent(int posX, int posY)
        {
            string cmd = string.Format("shell input tap {0} {1}", posX, posY);
            executeAdbCmd(cmd);
        }

        void sendTextInput(string text)
        {
            string cmd = string.Format("shell input text {0}", text);
            executeAdbCmd(cmd);
        }

        void sendSwipe(int sX, int sY, int eX, int eY)
        {
            string cmd = string.Format("shell input swipe {0} {1} {2} {3}", sX, sY, eX, eY);
            executeAdbCmd(cmd);
        }

        private void btnRefreshScreen_Click(object sender, EventArgs e)
        {
            // Same three steps as the predefined capture, but into the fixed capDataFile.
            string[] sAdbCmdList = { "adb shell screencap -p /sdcard/PussCap.png",
            "adb pull /sdcard/PussCap.png " + capDataFile,
            "adb shell rm /sdcard/PussCap.png"
            };
            try
            {
                // The old local copy is removed first so refreshScreen_Complete can tell from
                // File.Exists whether this pull produced a file.
                if (File.Exists(capDataFile))
                    File.Delete(capDataFile);
            }
            catch (Exception e2)
            {
                printException(e2);
            }
            executeAdbCmd(sAdbCmdList, refreshScreen_Complete);
        }

        void refreshScreen_Complete(string sArg, string result, string err)
        {
            if (err != "")
                printResult(err, Color.Red);

            // At batch end the size is queried once if still unknown, then a missing file is
            // reported and the root button shown; otherwise the capture is displayed.
            if (result == "Batch_Complete")
            {
                // This runs after bgwAdb_RunWorkerCompleted has cleared isRunning, so
                // executeAdbCmd accepts the new batch.
                if (!bWmSizeUpdated)
                    getDevicePhysicalSize();  // 해상도 정보 갱신

                if (!File.Exists(capDataFile))
                {
                    _msg = "캡쳐가 수행되지 않았습니다. 루팅 여부를 확인하세요!";
                    if (!DreamyUtils.Str.IsKoreanSystem())
                        _msg = "Capture didn't complet! Please try again with root permission.";

                    printResult(_msg, Color.Red);
                    btnRooting.Visible = true;
                    return;
                }

                btnRooting.Visible = false;
                pbScreen_UpdateFromFile(capDataFile);
            }
            else if (result != "")
            {
                try
                {
                    if (result.Length > 0)
                        printResult(result.Replace("\r\n", "\n"));
                    printResult("Done.");
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                }
            }
        }

        private void btnRotate_Click(object sender, EventArgs e)
        {
        }

        private void btnSavePic_Click(object sender, EventArgs e)
        {
            // Copies rather than moves, so the shown capture stays available for further saves;
            // the folder is remembered under a different key than in OnCapture_Complete.
            string fileFrom = capDataFile;
            if (!File.Exists(fileFrom))
            {
                printResult("No capture exist!");
                return;
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.Filter = "PNG (*.png)|*.png|모든 파일 (*.*)|*.*";
            saveFileDialog1.InitialDirectory = DreamyUtils.Reg.SettingValue_GET("RecentFolder", "C:\\");
            saveFileDialog1.FileName = Path.GetFileName("PussCap_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png");
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string fileTo = saveFileDialog1.FileName;
                DreamyUtils.Reg.SettingValue_SET("RecentFolder", Path.GetDirectoryName(fileTo));

                try
                {
                    if (File.Exists(fileTo))
                        File.Delete(fileTo);
                    File.Copy(fileFrom, fileTo);
                    System.Diagnostics.Process.Start(fileTo);
                }
                catch (Exception ex)
                {
                    printResult(ex.Message);
                }
                fileFrom = "";
            }
        }

        private void btnCopyPic_Click(object sender, EventArgs e)
        {
            if (pbScreen.Image != null)
            {
                // Copies the displayed image, which is the rotated portrait version for landscape
                // captures.
                Clipboard.SetImage(pbScreen.Image);
                printText("Screen image was copied.");
            }
        }

        private void tbTextInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the text just like the Input button.
            if (e.KeyCode == Keys.Return)
                btnTextInput_Click(sender, null);
        }

        private void btnTextInput_Click(object sender, EventArgs e)
        {
            string text = tbTextInput.Text;
            if (text.Length == 0)
                return;
            // The text is wrapped in single quotes for the device shell, and each embedded quote
            // becomes '\'' (close, escaped quote, reopen); it's becomes 'it'\''s'.
            executeAdbCmd("shell input text '" + text.Replace("'", "'\\''") + "'");
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            // Every key button shares this handler; its Tag holds the name passed to input
            // keyevent, such as KEYCODE_HOME.
            if (!(sender is Button)) return;

            Button button = sender as Button;
            if (button.Tag == null) return;
            string keycode = button.Tag as string;
            if (keycode.Length == 0) return;
            executeAdbCmd("shell input keyevent " + keycode);
        }

        private void btnRooting_Click(object sender, EventArgs e)
        {
            // Runs "adb root" with the default logger; the button appears only after a capture
            // produced no file.
            executeAdbCmd("root");
        }
    }
}
