/*
 * Main MDI window of an ADB helper: it hosts each tool as a maximized MDI child and mirrors the
 * children in a tab strip. It keeps the chosen device, runs ADB commands on a background worker
 * with a timeout, and checks the license and updates. A device refresh flows from startAdbWorker
 * to bgwAdb_DoWork, which calls the shared ShellLib. It then passes through
 * bgwAdb_RunWorkerCompleted to tsbRefresh_Complete, which fills the device combo box;
 * selectCurDevice then hands the chosen serial to the active child. Shared state includes
 * deviceName, the worker fields (bgwAdb, bgwAdbStarted, adbEventHandler, sBgwArg), the Tag links
 * between each child form and its TabPage, and settings read and written through Reg. Order
 * matters: the constructor restores the window and the adb name, Load obtains ShellLib before any
 * ADB call, and Shown then checks for updates, looks for adb on PATH and runs the first device
 * refresh.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Threading;

using DreamyUtils;
using Microsoft.Win32;

namespace Lorleno
{
    public class MDIParent : Form
    {
        /// <summary>
        /// Start-up request that a caller fills in between construction and Load, and that the Load
        /// handler reads once. A type of "LogPuss" opens one log viewer per path in files; any
        /// other value, including the default empty string, opens the welcome page and an empty log
        /// viewer instead.
        /// </summary>
        public class StartOption
        {
            public String type = "";
            /// <summary>
            /// Null unless set; tsbLogCatFilter_WithFiles returns at once on null, so a "LogPuss"
            /// start with no files opens no child window at all.
            /// </summary>
            public string[] files;
        }

        /// <summary>
        /// Cache behind the externalIP property; the empty string means not fetched yet or the last
        /// fetch failed, and either way the next read tries again.
        /// </summary>
        String _externalIP = "";
        /// <summary>
        /// Serial of the device picked with Select, or the empty string when none is held.
        /// selectCurDevice writes it, and tsbRefresh_Complete checks it against each refreshed list
        /// to keep or drop the selection.
        /// </summary>
        public String deviceName = "";
        /// <summary>
        /// Queried for the title suffix in Load, for start-up gating in CheckLicenseKey, on every
        /// shareware timer tick and on closing. A license that is neither available nor shareware
        /// ends the program unless the license dialog authenticates.
        /// </summary>
        public CheckLicense mLicense = new CheckLicense();

        /// <summary>
        /// Win32 call that stops drawing of the given window until it is called again with
        /// IntPtr.Zero; only one window can be locked at a time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        static extern bool LockWindowUpdate_user32(IntPtr hWndLock);
        // user32 exists on Windows only; elsewhere tab switches are drawn unlocked.
        public static bool LockWindowUpdate(IntPtr hWndLock) { return Environment.OSVersion.Platform == PlatformID.Win32NT && LockWindowUpdate_user32(hWndLock); }

        /// <summary>
        /// Owns the tooltip, context menu, image list and timers that InitializeComponent creates
        /// with this container, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are released only on an explicit dispose; on finalization only the
        /// base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The classic menu strip, toolbar1 and toolStrip start hidden; the
        /// visible entry point is the device tool strip, whose drop-down button tsbMenuMain takes
        /// the menu items as its own children. Several menu items and buttons share one handler.
        /// The tab strip starts hidden until a child is activated. The timer intervals set here are
        /// replaced at run time by startAdbWorker and CheckLicenseKey, and the window size set here
        /// is replaced by the constructor from saved settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIParent));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.closeWndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeOthersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.LogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussCrop = new System.Windows.Forms.ToolStripMenuItem();
            this.LogEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussCopyLines = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussCopyCol = new System.Windows.Forms.ToolStripMenuItem();
            this.LogBMarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussBmarkToggle = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussBmarkPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussBmarkNext = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussBmarkClear = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussSearchForward = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussSearchBackward = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLpussFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGoto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowLogPuss = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowFileManager = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowPropertyManager = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowCmdCatcher = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowApkBowl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowCaptureScr = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowDebugAssist = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewConsole = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeveloperOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOFakeLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOFakeLang_None = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOFakeLanguage_Eng = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDOFakeLanguage_Kor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExternalToolEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdvenced = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdvSetAdbName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdvSettingResetAll = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHomepage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendOpinion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAboutInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tslDebug = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolbar1 = new System.Windows.Forms.ToolStrip();
            this.tsbLogCatcher = new System.Windows.Forms.ToolStripButton();
            this.tsbPropertyManager = new System.Windows.Forms.ToolStripButton();
            this.tsbFileManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStripDevice = new System.Windows.Forms.ToolStrip();
            this.tsbMenuMain = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tscbDevices = new System.Windows.Forms.ToolStripComboBox();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLogCatFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbApkMngr = new System.Windows.Forms.ToolStripButton();
            this.tsbCapture = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugAssist = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSendFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbRegister = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugTest = new System.Windows.Forms.ToolStripButton();
            this.toolStripExternalTools = new System.Windows.Forms.ToolStrip();
            this.tslExternalTools = new System.Windows.Forms.ToolStripLabel();
            this.tsbExternalToolEdit = new System.Windows.Forms.ToolStripButton();
            this.tabForms = new System.Windows.Forms.TabControl();
            this.cmenuTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuTabClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTabCloseOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTabCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelLower = new System.Windows.Forms.Panel();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.bgwAdb = new System.ComponentModel.BackgroundWorker();
            this.timerBgwWatcher = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.timerShareware = new System.Windows.Forms.Timer(this.components);
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolbar1.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripDevice.SuspendLayout();
            this.toolStripExternalTools.SuspendLayout();
            this.cmenuTab.SuspendLayout();
            this.panelLower.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(1247, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            this.menuStrip.Visible = false;
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeWndToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.closeOthersToolStripMenuItem,
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(136, 22);
            this.windowsMenu.Text = "창(&W)";
            // 
            // closeWndToolStripMenuItem
            // 
            this.closeWndToolStripMenuItem.Name = "closeWndToolStripMenuItem";
            this.closeWndToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.closeWndToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.closeWndToolStripMenuItem.Text = "창 닫기";
            this.closeWndToolStripMenuItem.Click += new System.EventHandler(this.closeWndToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.W)));
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.closeAllToolStripMenuItem.Text = "모두 닫기(&L)";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // closeOthersToolStripMenuItem
            // 
            this.closeOthersToolStripMenuItem.Name = "closeOthersToolStripMenuItem";
            this.closeOthersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.W)));
            this.closeOthersToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.closeOthersToolStripMenuItem.Text = "다른 창 닫기";
            this.closeOthersToolStripMenuItem.Click += new System.EventHandler(this.closeOthersToolStripMenuItem_Click);
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.cascadeToolStripMenuItem.Text = "계단식 배열(&C)";
            this.cascadeToolStripMenuItem.Visible = false;
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tileVerticalToolStripMenuItem.Text = "세로 바둑판식 배열(&V)";
            this.tileVerticalToolStripMenuItem.Visible = false;
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tileHorizontalToolStripMenuItem.Text = "가로 바둑판식 배열(&H)";
            this.tileHorizontalToolStripMenuItem.Visible = false;
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // menuLogViewer
            // 
            this.menuLogViewer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogFileToolStripMenuItem,
            this.LogEditToolStripMenuItem,
            this.LogBMarkToolStripMenuItem,
            this.searchToolStripMenuItem1,
            this.menuLpussFullScreen,
            this.menuGoto});
            this.menuLogViewer.Image = global::Lorleno.Properties.Resources.LogFilter;
            this.menuLogViewer.Name = "menuLogViewer";
            this.menuLogViewer.Size = new System.Drawing.Size(136, 22);
            this.menuLogViewer.Text = "&Log Viewer";
            // 
            // LogFileToolStripMenuItem
            // 
            this.LogFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLpussOpenFile,
            this.menuLpussSaveAs,
            this.menuLpussCrop});
            this.LogFileToolStripMenuItem.Name = "LogFileToolStripMenuItem";
            this.LogFileToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.LogFileToolStripMenuItem.Text = "파일(&F)";
            // 
            // menuLpussOpenFile
            // 
            this.menuLpussOpenFile.Image = global::Lorleno.Properties.Resources.file_open;
            this.menuLpussOpenFile.Name = "menuLpussOpenFile";
            this.menuLpussOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuLpussOpenFile.Size = new System.Drawing.Size(166, 22);
            this.menuLpussOpenFile.Text = "Open...";
            this.menuLpussOpenFile.ToolTipText = "로그파일 열기";
            this.menuLpussOpenFile.Click += new System.EventHandler(this.menuLpussOpenFile_Click);
            // 
            // menuLpussSaveAs
            // 
            this.menuLpussSaveAs.Image = global::Lorleno.Properties.Resources.save;
            this.menuLpussSaveAs.Name = "menuLpussSaveAs";
            this.menuLpussSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuLpussSaveAs.Size = new System.Drawing.Size(166, 22);
            this.menuLpussSaveAs.Text = "Save As...";
            this.menuLpussSaveAs.ToolTipText = "Save Log File As..";
            this.menuLpussSaveAs.Click += new System.EventHandler(this.menuLpussSaveAs_Click);
            // 
            // menuLpussCrop
            // 
            this.menuLpussCrop.Image = global::Lorleno.Properties.Resources.crop;
            this.menuLpussCrop.Name = "menuLpussCrop";
            this.menuLpussCrop.Size = new System.Drawing.Size(166, 22);
            this.menuLpussCrop.Text = "Crop";
            this.menuLpussCrop.ToolTipText = "로그파일을 원하는 부분만 잘라냅니다.";
            this.menuLpussCrop.Click += new System.EventHandler(this.menuLpussCrop_Click);
            // 
            // LogEditToolStripMenuItem
            // 
            this.LogEditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLpussCopyLines,
            this.menuLpussCopyCol});
            this.LogEditToolStripMenuItem.Name = "LogEditToolStripMenuItem";
            this.LogEditToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.LogEditToolStripMenuItem.Text = "편집(&E)";
            // 
            // menuLpussCopyLines
            // 
            this.menuLpussCopyLines.Name = "menuLpussCopyLines";
            this.menuLpussCopyLines.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.menuLpussCopyLines.Size = new System.Drawing.Size(189, 22);
            this.menuLpussCopyLines.Text = "줄 복사";
            this.menuLpussCopyLines.Click += new System.EventHandler(this.menuLpussCopyLines_Click);
            // 
            // menuLpussCopyCol
            // 
            this.menuLpussCopyCol.Name = "menuLpussCopyCol";
            this.menuLpussCopyCol.Size = new System.Drawing.Size(189, 22);
            this.menuLpussCopyCol.Text = "컬럼 복사";
            this.menuLpussCopyCol.Click += new System.EventHandler(this.menuLpussCopyCol_Click);
            // 
            // LogBMarkToolStripMenuItem
            // 
            this.LogBMarkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLpussBmarkToggle,
            this.menuLpussBmarkPrev,
            this.menuLpussBmarkNext,
            this.menuLpussBmarkClear});
            this.LogBMarkToolStripMenuItem.Name = "LogBMarkToolStripMenuItem";
            this.LogBMarkToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.LogBMarkToolStripMenuItem.Text = "책갈피";
            // 
            // menuLpussBmarkToggle
            // 
            this.menuLpussBmarkToggle.Image = global::Lorleno.Properties.Resources.PropEdit;
            this.menuLpussBmarkToggle.Name = "menuLpussBmarkToggle";
            this.menuLpussBmarkToggle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.menuLpussBmarkToggle.Size = new System.Drawing.Size(246, 22);
            this.menuLpussBmarkToggle.Text = "책갈피 설정/해제";
            this.menuLpussBmarkToggle.Click += new System.EventHandler(this.menuLpussBmarkToggle_Click);
            // 
            // menuLpussBmarkPrev
            // 
            this.menuLpussBmarkPrev.Image = global::Lorleno.Properties.Resources.arr_left;
            this.menuLpussBmarkPrev.Name = "menuLpussBmarkPrev";
            this.menuLpussBmarkPrev.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.menuLpussBmarkPrev.Size = new System.Drawing.Size(246, 22);
            this.menuLpussBmarkPrev.Text = "이전 책갈피로";
            this.menuLpussBmarkPrev.Click += new System.EventHandler(this.menuLpussBmarkPrev_Click);
            // 
            // menuLpussBmarkNext
            // 
            this.menuLpussBmarkNext.Image = global::Lorleno.Properties.Resources.arr_right;
            this.menuLpussBmarkNext.Name = "menuLpussBmarkNext";
            this.menuLpussBmarkNext.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.menuLpussBmarkNext.Size = new System.Drawing.Size(246, 22);
            this.menuLpussBmarkNext.Text = "다음 책갈피로";
            this.menuLpussBmarkNext.Click += new System.EventHandler(this.menuLpussBmarkNext_Click);
            // 
            // menuLpussBmarkClear
            // 
            this.menuLpussBmarkClear.Name = "menuLpussBmarkClear";
            this.menuLpussBmarkClear.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F2)));
            this.menuLpussBmarkClear.Size = new System.Drawing.Size(246, 22);
            this.menuLpussBmarkClear.Text = "모든 책갈피 해제";
            this.menuLpussBmarkClear.Click += new System.EventHandler(this.menuLpussBmarkClear_Click);
            // 
            // searchToolStripMenuItem1
            // 
            this.searchToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLpussSearch,
            this.menuLpussSearchForward,
            this.menuLpussSearchBackward});
            this.searchToolStripMenuItem1.Name = "searchToolStripMenuItem1";
            this.searchToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.searchToolStripMenuItem1.Text = "Search";
            // 
            // menuLpussSearch
            // 
            this.menuLpussSearch.Image = global::Lorleno.Properties.Resources.search_32;
            this.menuLpussSearch.Name = "menuLpussSearch";
            this.menuLpussSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuLpussSearch.Size = new System.Drawing.Size(185, 22);
            this.menuLpussSearch.Text = "Search";
            this.menuLpussSearch.Click += new System.EventHandler(this.menuLpussSearch_Click);
            // 
            // menuLpussSearchForward
            // 
            this.menuLpussSearchForward.Name = "menuLpussSearchForward";
            this.menuLpussSearchForward.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.menuLpussSearchForward.Size = new System.Drawing.Size(185, 22);
            this.menuLpussSearchForward.Text = "Search Forward";
            this.menuLpussSearchForward.Click += new System.EventHandler(this.menuLpussSearchForward_Click);
            // 
            // menuLpussSearchBackward
            // 
            this.menuLpussSearchBackward.Name = "menuLpussSearchBackward";
            this.menuLpussSearchBackward.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuLpussSearchBackward.Size = new System.Drawing.Size(185, 22);
            this.menuLpussSearchBackward.Text = "Search Backward";
            this.menuLpussSearchBackward.Click += new System.EventHandler(this.menuLpussSearchBackward_Click);
            // 
            // menuLpussFullScreen
            // 
            this.menuLpussFullScreen.Name = "menuLpussFullScreen";
            this.menuLpussFullScreen.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.menuLpussFullScreen.Size = new System.Drawing.Size(155, 22);
            this.menuLpussFullScreen.Text = "전체 화면";
            this.menuLpussFullScreen.ToolTipText = "Full Screen";
            this.menuLpussFullScreen.Click += new System.EventHandler(this.menuLpussFullScreen_Click);
            // 
            // menuGoto
            // 
            this.menuGoto.Name = "menuGoto";
            this.menuGoto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.menuGoto.Size = new System.Drawing.Size(155, 22);
            this.menuGoto.Tag = "줄 이동 / 시간 이동";
            this.menuGoto.Text = "Go to...";
            this.menuGoto.Click += new System.EventHandler(this.menuGoto_Click);
            // 
            // menuTools
            // 
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShowLogPuss,
            this.menuShowFileManager,
            this.menuShowPropertyManager,
            this.menuShowCmdCatcher,
            this.menuShowApkBowl,
            this.menuShowCaptureScr,
            this.menuShowDebugAssist});
            this.menuTools.Name = "menuTools";
            this.menuTools.Size = new System.Drawing.Size(136, 22);
            this.menuTools.Text = "ADB Tools";
            // 
            // menuShowLogPuss
            // 
            this.menuShowLogPuss.Image = global::Lorleno.Properties.Resources.LogFilter;
            this.menuShowLogPuss.Name = "menuShowLogPuss";
            this.menuShowLogPuss.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.menuShowLogPuss.Size = new System.Drawing.Size(207, 22);
            this.menuShowLogPuss.Text = "Log Filter";
            this.menuShowLogPuss.ToolTipText = "Main, System, Event, Kernel, Radio 로그 catch 및 필터링";
            this.menuShowLogPuss.Click += new System.EventHandler(this.tsbLogCatFilter_Click);
            // 
            // menuShowFileManager
            // 
            this.menuShowFileManager.Image = global::Lorleno.Properties.Resources.FileExplorer;
            this.menuShowFileManager.Name = "menuShowFileManager";
            this.menuShowFileManager.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.menuShowFileManager.Size = new System.Drawing.Size(207, 22);
            this.menuShowFileManager.Text = "File Explorer";
            this.menuShowFileManager.ToolTipText = "파일 탐색기처럼 폰 파일 표시";
            this.menuShowFileManager.Click += new System.EventHandler(this.tsbFileManager_Click);
            // 
            // menuShowPropertyManager
            // 
            this.menuShowPropertyManager.Image = global::Lorleno.Properties.Resources.PropertyMngr;
            this.menuShowPropertyManager.Name = "menuShowPropertyManager";
            this.menuShowPropertyManager.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.menuShowPropertyManager.Size = new System.Drawing.Size(207, 22);
            this.menuShowPropertyManager.Text = "Property Manager";
            this.menuShowPropertyManager.ToolTipText = "폰의 Property를 쉽게 읽고 설정";
            this.menuShowPropertyManager.Click += new System.EventHandler(this.tsbPropertyManager_Click);
            // 
            // menuShowCmdCatcher
            // 
            this.menuShowCmdCatcher.Image = global::Lorleno.Properties.Resources.LogCatcher;
            this.menuShowCmdCatcher.Name = "menuShowCmdCatcher";
            this.menuShowCmdCatcher.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D4)));
            this.menuShowCmdCatcher.Size = new System.Drawing.Size(207, 22);
            this.menuShowCmdCatcher.Tag = "";
            this.menuShowCmdCatcher.Text = "Cmd Catcher";
            this.menuShowCmdCatcher.ToolTipText = "ADB 실행결과 capture 및 반복 수행";
            this.menuShowCmdCatcher.Click += new System.EventHandler(this.tsbCmdCatcher_Click);
            // 
            // menuShowApkBowl
            // 
            this.menuShowApkBowl.Image = global::Lorleno.Properties.Resources.apk_mngr_16;
            this.menuShowApkBowl.Name = "menuShowApkBowl";
            this.menuShowApkBowl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D5)));
            this.menuShowApkBowl.Size = new System.Drawing.Size(207, 22);
            this.menuShowApkBowl.Text = "Apk Manager";
            this.menuShowApkBowl.ToolTipText = "PC내의 apk 목록을 유지하고 설치합니다.";
            this.menuShowApkBowl.Click += new System.EventHandler(this.tsbApkMngr_Click);
            // 
            // menuShowCaptureScr
            // 
            this.menuShowCaptureScr.Image = global::Lorleno.Properties.Resources.assist_capture_32;
            this.menuShowCaptureScr.Name = "menuShowCaptureScr";
            this.menuShowCaptureScr.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D6)));
            this.menuShowCaptureScr.Size = new System.Drawing.Size(207, 22);
            this.menuShowCaptureScr.Text = "Screen Capture";
            this.menuShowCaptureScr.ToolTipText = "PC내의 apk 목록을 유지하고 설치합니다.";
            this.menuShowCaptureScr.Click += new System.EventHandler(this.tsbCapture_Click);
            // 
            // menuShowDebugAssist
            // 
            this.menuShowDebugAssist.Image = global::Lorleno.Properties.Resources.debug_assist_16;
            this.menuShowDebugAssist.Name = "menuShowDebugAssist";
            this.menuShowDebugAssist.Size = new System.Drawing.Size(207, 22);
            this.menuShowDebugAssist.Text = "Debus Assist";
            this.menuShowDebugAssist.ToolTipText = "PC내의 apk 목록을 유지하고 설치합니다.";
            this.menuShowDebugAssist.Visible = false;
            this.menuShowDebugAssist.Click += new System.EventHandler(this.tsbDebugAssist_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem,
            this.menuViewConsole,
            this.menuDeveloperOptions});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(136, 22);
            this.viewMenu.Text = "View";
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.toolBarToolStripMenuItem.Text = "도구 모음(&T)";
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.statusBarToolStripMenuItem.Text = "상태 표시줄(&S)";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // menuViewConsole
            // 
            this.menuViewConsole.Checked = true;
            this.menuViewConsole.CheckOnClick = true;
            this.menuViewConsole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuViewConsole.Name = "menuViewConsole";
            this.menuViewConsole.Size = new System.Drawing.Size(153, 22);
            this.menuViewConsole.Text = "콘솔 창";
            this.menuViewConsole.Click += new System.EventHandler(this.menuViewConsole_Click);
            // 
            // menuDeveloperOptions
            // 
            this.menuDeveloperOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDOFakeLanguage});
            this.menuDeveloperOptions.Name = "menuDeveloperOptions";
            this.menuDeveloperOptions.Size = new System.Drawing.Size(153, 22);
            this.menuDeveloperOptions.Text = "개발자 옵션";
            this.menuDeveloperOptions.Visible = false;
            // 
            // menuDOFakeLanguage
            // 
            this.menuDOFakeLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDOFakeLang_None,
            this.menuDOFakeLanguage_Eng,
            this.menuDOFakeLanguage_Kor});
            this.menuDOFakeLanguage.Name = "menuDOFakeLanguage";
            this.menuDOFakeLanguage.Size = new System.Drawing.Size(154, 22);
            this.menuDOFakeLanguage.Text = "Fake Language";
            // 
            // menuDOFakeLang_None
            // 
            this.menuDOFakeLang_None.Name = "menuDOFakeLang_None";
            this.menuDOFakeLang_None.Size = new System.Drawing.Size(112, 22);
            this.menuDOFakeLang_None.Text = "None";
            this.menuDOFakeLang_None.Click += new System.EventHandler(this.menuDOFakeLang_None_Click);
            // 
            // menuDOFakeLanguage_Eng
            // 
            this.menuDOFakeLanguage_Eng.Name = "menuDOFakeLanguage_Eng";
            this.menuDOFakeLanguage_Eng.Size = new System.Drawing.Size(112, 22);
            this.menuDOFakeLanguage_Eng.Text = "English";
            this.menuDOFakeLanguage_Eng.Click += new System.EventHandler(this.menuDOFakeLanguage_Eng_Click);
            // 
            // menuDOFakeLanguage_Kor
            // 
            this.menuDOFakeLanguage_Kor.Name = "menuDOFakeLanguage_Kor";
            this.menuDOFakeLanguage_Kor.Size = new System.Drawing.Size(112, 22);
            this.menuDOFakeLanguage_Kor.Text = "Korean";
            this.menuDOFakeLanguage_Kor.Click += new System.EventHandler(this.menuDOFakeLanguage_Kor_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.menuExternalToolEdit});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(136, 22);
            this.toolsMenu.Text = "외부도구(&T)";
            this.toolsMenu.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(174, 6);
            // 
            // menuExternalToolEdit
            // 
            this.menuExternalToolEdit.Name = "menuExternalToolEdit";
            this.menuExternalToolEdit.Size = new System.Drawing.Size(177, 22);
            this.menuExternalToolEdit.Text = "외부 도구 편집(&E)...";
            this.menuExternalToolEdit.Click += new System.EventHandler(this.menuExternalToolEdit_Click);
            // 
            // menuAdvenced
            // 
            this.menuAdvenced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdvSetAdbName,
            this.menuAdvSettingResetAll});
            this.menuAdvenced.Name = "menuAdvenced";
            this.menuAdvenced.Size = new System.Drawing.Size(136, 22);
            this.menuAdvenced.Text = "고급(&A)";
            // 
            // menuAdvSetAdbName
            // 
            this.menuAdvSetAdbName.Image = global::Lorleno.Properties.Resources.android_bug_report_36;
            this.menuAdvSetAdbName.Name = "menuAdvSetAdbName";
            this.menuAdvSetAdbName.Size = new System.Drawing.Size(147, 22);
            this.menuAdvSetAdbName.Text = "ADB.exe 설정";
            this.menuAdvSetAdbName.Click += new System.EventHandler(this.menuAdvSetAdbName_Click);
            // 
            // menuAdvSettingResetAll
            // 
            this.menuAdvSettingResetAll.Name = "menuAdvSettingResetAll";
            this.menuAdvSettingResetAll.Size = new System.Drawing.Size(147, 22);
            this.menuAdvSettingResetAll.Text = "설정 초기화";
            this.menuAdvSettingResetAll.Click += new System.EventHandler(this.menuAdvSettingResetAll_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHomepage,
            this.menuSendOpinion,
            this.menuCheckUpdate,
            this.menuAboutInfo});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(136, 22);
            this.helpMenu.Text = "도움말(&H)";
            // 
            // menuHomepage
            // 
            this.menuHomepage.Name = "menuHomepage";
            this.menuHomepage.Size = new System.Drawing.Size(202, 22);
            this.menuHomepage.Text = "홈페이지";
            this.menuHomepage.Click += new System.EventHandler(this.menuHomepage_Click);
            // 
            // menuSendOpinion
            // 
            this.menuSendOpinion.Name = "menuSendOpinion";
            this.menuSendOpinion.Size = new System.Drawing.Size(202, 22);
            this.menuSendOpinion.Text = "개발자에게 의견 보내기";
            this.menuSendOpinion.Click += new System.EventHandler(this.menuSendOpinion_Click);
            // 
            // menuCheckUpdate
            // 
            this.menuCheckUpdate.Name = "menuCheckUpdate";
            this.menuCheckUpdate.Size = new System.Drawing.Size(202, 22);
            this.menuCheckUpdate.Text = "최신 버전 확인";
            this.menuCheckUpdate.Click += new System.EventHandler(this.menuCheckUpdate_Click);
            // 
            // menuAboutInfo
            // 
            this.menuAboutInfo.Name = "menuAboutInfo";
            this.menuAboutInfo.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuAboutInfo.Size = new System.Drawing.Size(202, 22);
            this.menuAboutInfo.Text = "프로그램 정보";
            this.menuAboutInfo.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator1,
            this.printToolStripButton,
            this.printPreviewToolStripButton,
            this.toolStripSeparator2,
            this.helpToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(648, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(162, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "ToolStrip";
            this.toolStrip.Visible = false;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "새로 만들기";
            this.newToolStripButton.Click += new System.EventHandler(this.ShowNewForm);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "열기";
            this.openToolStripButton.Click += new System.EventHandler(this.OpenFile);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "저장";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "인쇄";
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripButton.Image")));
            this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printPreviewToolStripButton.Text = "인쇄 미리 보기";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "도움말";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus,
            this.tspbProgress,
            this.tslDebug});
            this.statusStrip.Location = new System.Drawing.Point(0, 670);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(1247, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            this.tslStatus.Size = new System.Drawing.Size(39, 17);
            this.tslStatus.Text = "Ready";
            // 
            // tspbProgress
            // 
            this.tspbProgress.Name = "tspbProgress";
            this.tspbProgress.Size = new System.Drawing.Size(100, 16);
            this.tspbProgress.Step = 5;
            this.tspbProgress.Visible = false;
            // 
            // tslDebug
            // 
            this.tslDebug.Name = "tslDebug";
            this.tslDebug.Size = new System.Drawing.Size(0, 17);
            // 
            // toolbar1
            // 
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolbar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLogCatcher,
            this.tsbPropertyManager,
            this.tsbFileManager,
            this.toolStripSeparator3});
            this.toolbar1.Location = new System.Drawing.Point(627, 0);
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.Size = new System.Drawing.Size(350, 31);
            this.toolbar1.TabIndex = 4;
            this.toolbar1.Text = "toolStrip1";
            this.toolbar1.Visible = false;
            // 
            // tsbLogCatcher
            // 
            this.tsbLogCatcher.Image = global::Lorleno.Properties.Resources.LogCatcher;
            this.tsbLogCatcher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLogCatcher.Name = "tsbLogCatcher";
            this.tsbLogCatcher.Size = new System.Drawing.Size(106, 28);
            this.tsbLogCatcher.Text = "Cmd Catcher";
            this.tsbLogCatcher.ToolTipText = "Command Catcher";
            this.tsbLogCatcher.Click += new System.EventHandler(this.tsbCmdCatcher_Click);
            // 
            // tsbPropertyManager
            // 
            this.tsbPropertyManager.Image = global::Lorleno.Properties.Resources.PropertyMngr;
            this.tsbPropertyManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPropertyManager.Name = "tsbPropertyManager";
            this.tsbPropertyManager.Size = new System.Drawing.Size(131, 28);
            this.tsbPropertyManager.Text = "Property Manager";
            this.tsbPropertyManager.Click += new System.EventHandler(this.tsbPropertyManager_Click);
            // 
            // tsbFileManager
            // 
            this.tsbFileManager.Image = global::Lorleno.Properties.Resources.FileExplorer;
            this.tsbFileManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileManager.Name = "tsbFileManager";
            this.tsbFileManager.Size = new System.Drawing.Size(104, 28);
            this.tsbFileManager.Text = "File Manager";
            this.tsbFileManager.ToolTipText = "File Manager";
            this.tsbFileManager.Click += new System.EventHandler(this.tsbFileManager_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1247, 3);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1247, 34);
            this.toolStripContainer1.TabIndex = 5;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripDevice);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolbar1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // toolStripDevice
            // 
            this.toolStripDevice.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripDevice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDevice.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMenuMain,
            this.toolStripLabel1,
            this.tsbRefresh,
            this.tscbDevices,
            this.tsbSelect,
            this.toolStripSeparator4,
            this.tsbLogCatFilter,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.tsbApkMngr,
            this.tsbCapture,
            this.tsbDebugAssist,
            this.toolStripSeparator5,
            this.tsbSendFeedback,
            this.tsbRegister,
            this.tsbDebugTest});
            this.toolStripDevice.Location = new System.Drawing.Point(3, 0);
            this.toolStripDevice.Name = "toolStripDevice";
            this.toolStripDevice.Size = new System.Drawing.Size(954, 31);
            this.toolStripDevice.TabIndex = 9;
            this.toolStripDevice.Text = "toolStrip1";
            // 
            // tsbMenuMain
            // 
            this.tsbMenuMain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMenuMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLogViewer,
            this.menuTools,
            this.viewMenu,
            this.toolsMenu,
            this.menuAdvenced,
            this.windowsMenu,
            this.helpMenu});
            this.tsbMenuMain.Image = global::Lorleno.Properties.Resources.menu5_32;
            this.tsbMenuMain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMenuMain.Name = "tsbMenuMain";
            this.tsbMenuMain.Size = new System.Drawing.Size(37, 28);
            this.tsbMenuMain.Text = "Menu";
            this.tsbMenuMain.ToolTipText = "메뉴 및 설정";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(54, 28);
            this.toolStripLabel1.Text = "Device : ";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::Lorleno.Properties.Resources.PropRefresh1;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(28, 28);
            this.tsbRefresh.ToolTipText = "Refresh device list";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tscbDevices
            // 
            this.tscbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbDevices.Items.AddRange(new object[] {
            "ADB device list"});
            this.tscbDevices.Name = "tscbDevices";
            this.tscbDevices.Size = new System.Drawing.Size(150, 31);
            this.tscbDevices.Tag = "ADB 장치 목록";
            this.tscbDevices.ToolTipText = "ADB 장치 목록";
            // 
            // tsbSelect
            // 
            this.tsbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSelect.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(46, 28);
            this.tsbSelect.Text = "Select";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelectDevice_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbLogCatFilter
            // 
            this.tsbLogCatFilter.Image = global::Lorleno.Properties.Resources.LogFilter;
            this.tsbLogCatFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLogCatFilter.Name = "tsbLogCatFilter";
            this.tsbLogCatFilter.Size = new System.Drawing.Size(85, 28);
            this.tsbLogCatFilter.Text = "Log Filter";
            this.tsbLogCatFilter.ToolTipText = "Log Filter (Alt+1)";
            this.tsbLogCatFilter.Click += new System.EventHandler(this.tsbLogCatFilter_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::Lorleno.Properties.Resources.LogCatcher;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(106, 28);
            this.toolStripButton1.Text = "Cmd Catcher";
            this.toolStripButton1.ToolTipText = "Command Catcher (Alt+2)";
            this.toolStripButton1.Click += new System.EventHandler(this.tsbCmdCatcher_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::Lorleno.Properties.Resources.PropertyMngr;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(80, 28);
            this.toolStripButton2.Text = "Property";
            this.toolStripButton2.ToolTipText = "Property Manager (Alt+3)";
            this.toolStripButton2.Click += new System.EventHandler(this.tsbPropertyManager_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::Lorleno.Properties.Resources.FileExplorer;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(100, 28);
            this.toolStripButton3.Text = "File Explorer";
            this.toolStripButton3.ToolTipText = "File Explorer (Alt+4)";
            this.toolStripButton3.Click += new System.EventHandler(this.tsbFileManager_Click);
            // 
            // tsbApkMngr
            // 
            this.tsbApkMngr.Image = global::Lorleno.Properties.Resources.apk_mngr_32;
            this.tsbApkMngr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApkMngr.Name = "tsbApkMngr";
            this.tsbApkMngr.Size = new System.Drawing.Size(83, 28);
            this.tsbApkMngr.Text = "My APKs";
            this.tsbApkMngr.ToolTipText = "Apk Manager (Alt+5)";
            this.tsbApkMngr.Click += new System.EventHandler(this.tsbApkMngr_Click);
            // 
            // tsbCapture
            // 
            this.tsbCapture.Image = global::Lorleno.Properties.Resources.assist_capture_32;
            this.tsbCapture.Name = "tsbCapture";
            this.tsbCapture.Size = new System.Drawing.Size(83, 28);
            this.tsbCapture.Text = "화면캡쳐";
            this.tsbCapture.ToolTipText = "화면캡쳐(Alt+6)";
            this.tsbCapture.Click += new System.EventHandler(this.tsbCapture_Click);
            // 
            // tsbDebugAssist
            // 
            this.tsbDebugAssist.Image = global::Lorleno.Properties.Resources.debug_assist_32;
            this.tsbDebugAssist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDebugAssist.Name = "tsbDebugAssist";
            this.tsbDebugAssist.Size = new System.Drawing.Size(65, 28);
            this.tsbDebugAssist.Text = "Assist";
            this.tsbDebugAssist.ToolTipText = "Debug Assist";
            this.tsbDebugAssist.Visible = false;
            this.tsbDebugAssist.Click += new System.EventHandler(this.tsbDebugAssist_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbSendFeedback
            // 
            this.tsbSendFeedback.Image = global::Lorleno.Properties.Resources.email;
            this.tsbSendFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSendFeedback.Name = "tsbSendFeedback";
            this.tsbSendFeedback.Size = new System.Drawing.Size(85, 28);
            this.tsbSendFeedback.Text = "Feedback";
            this.tsbSendFeedback.Click += new System.EventHandler(this.tsbSendFeedback_Click);
            // 
            // tsbRegister
            // 
            this.tsbRegister.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbRegister.ForeColor = System.Drawing.Color.Red;
            this.tsbRegister.Image = global::Lorleno.Properties.Resources.ticket_32;
            this.tsbRegister.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRegister.Name = "tsbRegister";
            this.tsbRegister.Size = new System.Drawing.Size(83, 28);
            this.tsbRegister.Text = "정품등록";
            this.tsbRegister.ToolTipText = "Enter license key";
            this.tsbRegister.Visible = false;
            this.tsbRegister.Click += new System.EventHandler(this.tsbRegister_Click);
            // 
            // tsbDebugTest
            // 
            this.tsbDebugTest.Image = global::Lorleno.Properties.Resources.test_24;
            this.tsbDebugTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDebugTest.Name = "tsbDebugTest";
            this.tsbDebugTest.Size = new System.Drawing.Size(60, 28);
            this.tsbDebugTest.Text = "TEST";
            this.tsbDebugTest.Visible = false;
            this.tsbDebugTest.Click += new System.EventHandler(this.tsbDebugTest_Click);
            // 
            // toolStripExternalTools
            // 
            this.toolStripExternalTools.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripExternalTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslExternalTools,
            this.tsbExternalToolEdit});
            this.toolStripExternalTools.Location = new System.Drawing.Point(169, 0);
            this.toolStripExternalTools.Name = "toolStripExternalTools";
            this.toolStripExternalTools.Size = new System.Drawing.Size(93, 25);
            this.toolStripExternalTools.TabIndex = 10;
            this.toolStripExternalTools.Visible = false;
            // 
            // tslExternalTools
            // 
            this.tslExternalTools.Name = "tslExternalTools";
            this.tslExternalTools.Size = new System.Drawing.Size(58, 22);
            this.tslExternalTools.Text = "외부도구:";
            // 
            // tsbExternalToolEdit
            // 
            this.tsbExternalToolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExternalToolEdit.Image = global::Lorleno.Properties.Resources.ext_tools_16;
            this.tsbExternalToolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExternalToolEdit.Name = "tsbExternalToolEdit";
            this.tsbExternalToolEdit.Size = new System.Drawing.Size(23, 22);
            this.tsbExternalToolEdit.Text = "외부 도구 편집";
            this.tsbExternalToolEdit.Click += new System.EventHandler(this.menuExternalToolEdit_Click);
            // 
            // tabForms
            // 
            this.tabForms.ContextMenuStrip = this.cmenuTab;
            this.tabForms.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabForms.HotTrack = true;
            this.tabForms.ImageList = this.imageList1;
            this.tabForms.Location = new System.Drawing.Point(0, 34);
            this.tabForms.Name = "tabForms";
            this.tabForms.SelectedIndex = 0;
            this.tabForms.Size = new System.Drawing.Size(1247, 26);
            this.tabForms.TabIndex = 6;
            this.tabForms.Visible = false;
            this.tabForms.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabForms_MouseMove);
            this.tabForms.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabForms_MouseClick);
            this.tabForms.MouseHover += new System.EventHandler(this.tabForms_MouseHover);
            this.tabForms.SelectedIndexChanged += new System.EventHandler(this.tabForms_SelectedIndexChanged);
            // 
            // cmenuTab
            // 
            this.cmenuTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTabClose,
            this.menuTabCloseOthers,
            this.menuTabCloseAll});
            this.cmenuTab.Name = "cmenuTab";
            this.cmenuTab.Size = new System.Drawing.Size(222, 70);
            // 
            // menuTabClose
            // 
            this.menuTabClose.Name = "menuTabClose";
            this.menuTabClose.Size = new System.Drawing.Size(221, 22);
            this.menuTabClose.Text = "탭 닫기         Ctrl+W";
            this.menuTabClose.Click += new System.EventHandler(this.closeWndToolStripMenuItem_Click);
            // 
            // menuTabCloseOthers
            // 
            this.menuTabCloseOthers.Name = "menuTabCloseOthers";
            this.menuTabCloseOthers.ShowShortcutKeys = false;
            this.menuTabCloseOthers.Size = new System.Drawing.Size(221, 22);
            this.menuTabCloseOthers.Text = "다른 탭 닫기  Ctrl+Alt+W";
            this.menuTabCloseOthers.Click += new System.EventHandler(this.closeOthersToolStripMenuItem_Click);
            // 
            // menuTabCloseAll
            // 
            this.menuTabCloseAll.Name = "menuTabCloseAll";
            this.menuTabCloseAll.Size = new System.Drawing.Size(221, 22);
            this.menuTabCloseAll.Text = "모든 탭 닫기  Ctrl+Shift+W";
            this.menuTabCloseAll.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "@icon_32.png");
            this.imageList1.Images.SetKeyName(1, "LogCatcher.png");
            this.imageList1.Images.SetKeyName(2, "PropertyMngr_16.png");
            this.imageList1.Images.SetKeyName(3, "FileExplorer.png");
            this.imageList1.Images.SetKeyName(4, "LogFilter_16.png");
            this.imageList1.Images.SetKeyName(5, "apk_mngr_16.png");
            this.imageList1.Images.SetKeyName(6, "assist_capture_16.png");
            this.imageList1.Images.SetKeyName(7, "Lorleno.png");
            // 
            // panelLower
            // 
            this.panelLower.Controls.Add(this.tbOutput);
            this.panelLower.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLower.Location = new System.Drawing.Point(0, 612);
            this.panelLower.Name = "panelLower";
            this.panelLower.Size = new System.Drawing.Size(1247, 58);
            this.panelLower.TabIndex = 7;
            // 
            // tbOutput
            // 
            this.tbOutput.BackColor = System.Drawing.Color.Black;
            this.tbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOutput.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tbOutput.ForeColor = System.Drawing.Color.Yellow;
            this.tbOutput.Location = new System.Drawing.Point(0, 0);
            this.tbOutput.Multiline = true;
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOutput.Size = new System.Drawing.Size(1247, 58);
            this.tbOutput.TabIndex = 9;
            // 
            // bgwAdb
            // 
            this.bgwAdb.WorkerSupportsCancellation = true;
            this.bgwAdb.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAdb_DoWork);
            this.bgwAdb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAdb_RunWorkerCompleted);
            // 
            // timerBgwWatcher
            // 
            this.timerBgwWatcher.Interval = 3000;
            this.timerBgwWatcher.Tick += new System.EventHandler(this.timerBgwWatcher_Tick);
            // 
            // timerShareware
            // 
            this.timerShareware.Interval = 60000;
            this.timerShareware.Tick += new System.EventHandler(this.timerShareware_Tick);
            // 
            // MDIParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1247, 692);
            this.Controls.Add(this.toolStripExternalTools);
            this.Controls.Add(this.panelLower);
            this.Controls.Add(this.tabForms);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zooo ADB Helper";
            this.Load += new System.EventHandler(this.BonniebelMDIParent_Load);
            this.Shown += new System.EventHandler(this.MDIParent_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MDIParent_FormClosed);
            this.MdiChildActivate += new System.EventHandler(this.BonniebelMDIParent_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIParent_FormClosing);
            this.Resize += new System.EventHandler(this.MDIParent_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolbar1.ResumeLayout(false);
            this.toolbar1.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripDevice.ResumeLayout(false);
            this.toolStripDevice.PerformLayout();
            this.toolStripExternalTools.ResumeLayout(false);
            this.toolStripExternalTools.PerformLayout();
            this.cmenuTab.ResumeLayout(false);
            this.panelLower.ResumeLayout(false);
            this.panelLower.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel tslStatus;
        private System.Windows.Forms.ToolStripMenuItem menuAboutInfo;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem windowsMenu;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuShowCmdCatcher;
        private System.Windows.Forms.ToolStripMenuItem menuShowPropertyManager;
        private System.Windows.Forms.ToolStripMenuItem menuShowFileManager;
        private System.Windows.Forms.ToolStrip toolbar1;
        private System.Windows.Forms.ToolStripButton tsbLogCatcher;
        private System.Windows.Forms.ToolStripButton tsbPropertyManager;
        private System.Windows.Forms.ToolStripButton tsbFileManager;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        /// <summary>
        /// Strip of tabs mirroring the MDI children; each TabPage.Tag holds its form and each
        /// form's Tag holds its TabPage, linked in the MdiChildActivate handler.
        /// </summary>
        private System.Windows.Forms.TabControl tabForms;
        private System.Windows.Forms.Panel panelLower;
        /// <summary>
        /// Console area at the bottom; printText appends here, and both the View menu and
        /// showSimpleView toggle its panel.
        /// </summary>
        private System.Windows.Forms.TextBox tbOutput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip toolStripDevice;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Filled by tsbRefresh_Complete. The designer's "ADB device list" entry is a placeholder
        /// that tsbSelectDevice_Click refuses to select; Load selects it only because nothing else
        /// is in the list before the first refresh.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tscbDevices;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        /// <summary>
        /// Its caption doubles as state: "Select" means no device is held, and any other caption
        /// makes the next click release the device.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton tsbLogCatFilter;
        private System.Windows.Forms.ToolStripMenuItem menuViewConsole;
        private System.Windows.Forms.ToolStripMenuItem menuLogViewer;
        private System.Windows.Forms.ToolStripMenuItem LogBMarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuLpussBmarkToggle;
        private System.Windows.Forms.ToolStripMenuItem menuLpussBmarkNext;
        private System.Windows.Forms.ToolStripMenuItem menuLpussBmarkPrev;
        private System.Windows.Forms.ToolStripMenuItem menuLpussBmarkClear;
        /// <summary>
        /// Public; the StatusProgressValue property also sets its value and its visibility.
        /// </summary>
        public System.Windows.Forms.ToolStripProgressBar tspbProgress;
        private System.Windows.Forms.ToolStripMenuItem menuLpussFullScreen;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuLpussSearch;
        private System.Windows.Forms.ToolStripMenuItem menuLpussSearchForward;
        private System.Windows.Forms.ToolStripMenuItem menuLpussSearchBackward;
        /// <summary>
        /// stopAdbWorker disposes this worker and stores a fresh one here, so the object in this
        /// field changes every time a running query is stopped.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bgwAdb;
        /// <summary>
        /// Timeout for the current ADB query: startAdbWorker sets its interval and starts it, a
        /// tick stops the worker, and a finished query stops the timer first.
        /// </summary>
        private System.Windows.Forms.Timer timerBgwWatcher;
        private System.Windows.Forms.ToolStripMenuItem LogFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuLpussOpenFile;
        private System.Windows.Forms.ToolStripMenuItem menuLpussSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menuLpussCrop;
        private System.Windows.Forms.ToolStripStatusLabel tslDebug;
        private System.Windows.Forms.ToolStripMenuItem LogEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuLpussCopyLines;
        private System.Windows.Forms.ToolStripMenuItem menuLpussCopyCol;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem closeWndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuShowLogPuss;
        private System.Windows.Forms.ToolStripMenuItem menuHomepage;
        private System.Windows.Forms.ToolStripMenuItem menuSendOpinion;
        private System.Windows.Forms.ToolStripMenuItem menuCheckUpdate;
        private System.Windows.Forms.ToolStripMenuItem menuGoto;
        private System.Windows.Forms.ToolStripButton tsbSendFeedback;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbApkMngr;
        private System.Windows.Forms.ToolStripMenuItem menuShowApkBowl;
        private System.Windows.Forms.ToolStripButton tsbDebugTest;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuExternalToolEdit;
        private System.Windows.Forms.ToolStrip toolStripExternalTools;
        private System.Windows.Forms.ToolStripLabel tslExternalTools;
        private System.Windows.Forms.ToolStripButton tsbExternalToolEdit;
        private System.Windows.Forms.ToolStripButton tsbDebugAssist;
        private System.Windows.Forms.ToolStripMenuItem menuDeveloperOptions;
        private System.Windows.Forms.ToolStripMenuItem menuDOFakeLanguage;
        private System.Windows.Forms.ToolStripMenuItem menuDOFakeLang_None;
        private System.Windows.Forms.ToolStripMenuItem menuDOFakeLanguage_Eng;
        private System.Windows.Forms.ToolStripMenuItem menuDOFakeLanguage_Kor;
        private System.Windows.Forms.ToolStripMenuItem menuShowDebugAssist;
        private System.Windows.Forms.ToolStripButton tsbCapture;
        private System.Windows.Forms.ToolStripMenuItem menuShowCaptureScr;
        private System.Windows.Forms.ToolStripMenuItem menuAdvenced;
        private System.Windows.Forms.ToolStripMenuItem menuAdvSetAdbName;
        private System.Windows.Forms.ToolStripDropDownButton tsbMenuMain;
        private System.Windows.Forms.ContextMenuStrip cmenuTab;
        private System.Windows.Forms.ToolStripMenuItem menuTabClose;
        private System.Windows.Forms.ToolStripMenuItem menuTabCloseOthers;
        private System.Windows.Forms.ToolStripMenuItem menuTabCloseAll;
        private System.Windows.Forms.ToolStripMenuItem closeOthersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuAdvSettingResetAll;
        private System.Windows.Forms.ToolStripButton tsbRegister;
        /// <summary>
        /// Started only for shareware licenses; CheckLicenseKey replaces the designer interval with
        /// ten minutes before starting it.
        /// </summary>
        private System.Windows.Forms.Timer timerShareware;

        /// <summary>
        /// External tool set built in InitializeTools; it stays null if that setup throws before
        /// the assignment.
        /// </summary>
        protected ToolManager.Tools mTools;

        /// <summary>
        /// Number for the title of blank windows opened by ShowNewForm; each use post-increments
        /// it, so the first window is numbered 0.
        /// </summary>
        private int childFormNumber = 0;

        /// <summary>
        /// Created and started at the end of the Load handler and stopped on closing, to measure
        /// how long the program was open.
        /// </summary>
        Stopwatch sw;
        /// <summary>
        /// Created in the constructor so a caller can fill it after construction and before the
        /// Load handler reads it.
        /// </summary>
        public StartOption startOption;

        //윈도우 상태 저장...
        public MDIParent()
        {
            // InitializeComponent must run first, because InitializeTools builds the external tool
            // items into toolsMenu and toolStripExternalTools, which it creates.
            InitializeComponent();
            this.InitializeTools();

            startOption = new StartOption();

            // Saved window geometry from the last session, defaulting to 10,10 and 1024 by 768
            // when nothing is stored. Boolean.Parse and int.Parse throw on a stored value they
            // cannot read, which stops construction.
            bool max = Boolean.Parse(Reg.SettingValue_GET("SetMain_PosMax", "False"));
            Point p = new Point();
            // Negative stored positions are clamped, so a stored X of -8 starts the window at 0
            // with its corner on screen.
            p.X = Math.Max(0, int.Parse(Reg.SettingValue_GET("SetMain_PosX", "10")));
            p.Y = Math.Max(0, int.Parse(Reg.SettingValue_GET("SetMain_PosY", "10")));
            int w = int.Parse(Reg.SettingValue_GET("SetMain_PosW", "1024"));
            int h = int.Parse(Reg.SettingValue_GET("SetMain_PosH", "768"));
            Location = p;
            Width = w;
            Height = h;
            // Maximizing after the normal bounds are set keeps those bounds as the size the window
            // returns to when restored.
            if (max)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // Both helpers receive the same executable name here, and menuAdvSetAdbName_Click
            // updates the two together in the same way.
            Utils.ADB_EXE = ShellLib.ADB_EXE = Reg.SettingValue_GET("SetPuss_AdbExeCmd", "adb.exe");
        }

        /// <summary>
        /// Shared shell runner obtained in the Load handler; bgwAdb_DoWork and stopAdbWorker both
        /// use it, so no ADB query can start before Load has run.
        /// </summary>
        ShellLib mShellLib = null;

        /// <summary>
        /// Runs before the window is first shown. It takes the shell runner, sets the console and
        /// title texts, and switches captions on non-Korean systems. It then opens the start
        /// windows, records the first start of a new build and starts the usage stopwatch; the
        /// license check comes last and closes the form if it fails.
        /// </summary>
        private void BonniebelMDIParent_Load(object sender, EventArgs e)
        {
            mShellLib = ShellLib.GetInstance();
            // Shows the placeholder entry until the first device refresh replaces the list.
            tscbDevices.SelectedIndex = 0;
            tbOutput.Text = "Zooo ADB Helper Ready. [ v" + BuildInfo.getVersion() + " ]";
            this.Text += " R." + BuildInfo.buildNo;

            if (mLicense.IsShareware())
            {
                this.Text += " (shareware)";
            }

            loadEnglishControl();

            // Only the exact type string "LogPuss" takes the file path. On the other path the
            // welcome form opens before the log viewer, so the viewer ends up as the active child.
            if (startOption.type == "LogPuss")
            {
                tsbLogCatFilter_WithFiles(startOption.files);
            }
            else
            {
                openWelcomeForm();
                tsbLogCatFilter_Click(null, null);
            }

            // A stored build number lower than the running one marks the first start of this
            // build, and the default "0" makes every fresh install count. Example: stored 120 with
            // running build 121 shows the About dialog once, then stores 121 and sets the
            // FirstUpdate flag that the closing handler reads.
            int currentBuildNo = int.Parse(Reg.SettingValue_GET("CurrentBuildNo", "0"));
            if (currentBuildNo < BuildInfo.buildNo)
            {
                if (OnFirstUpdate())
                {
                    Reg.SettingValue_SET("CurrentBuildNo", String.Format("{0}", BuildInfo.buildNo));
                    Reg.SettingValue_SET("FirstUpdate", "1");
                }
            }

            // Created here rather than in the constructor; the closing handler stops it and relies
            // on this having run.
            sw = new Stopwatch();
            sw.Start();

            // Checked after the start windows exist; when it fails, Close is requested from inside
            // the Load handler.
            if (!CheckLicenseKey())
            {
                Close();
            }
        }

        /// <summary>
        /// Replaces the designer's Korean captions with English ones when Str.IsKoreanSystem
        /// returns false; on a Korean system every caption stays as designed. The close-window
        /// captions are assigned twice, and the later assignment, which includes the shortcut text,
        /// is the one that stays.
        /// </summary>
        public void loadEnglishControl()
        {
            if (!Str.IsKoreanSystem())
            {
                tsbMenuMain.ToolTipText = "Menu & Settings";
                helpMenu.Text = "&Help";
                menuHomepage.Text = "Visit Homepage";
                menuSendOpinion.Text = "Feedback";
                menuCheckUpdate.Text = "Check update";
                menuAboutInfo.Text = "About Lorleno..";
                this.windowsMenu.Text = "&Window";
                this.closeWndToolStripMenuItem.Text = "Clse Window";
                this.cascadeToolStripMenuItem.Text = "Cascade Windows";
                this.tileVerticalToolStripMenuItem.Text = "Tile Vertical";
                this.tileHorizontalToolStripMenuItem.Text = "Tile Horizontal";
                this.closeAllToolStripMenuItem.Text = "Close All";
                this.toolBarToolStripMenuItem.Text = "Tool Bar";
                this.statusBarToolStripMenuItem.Text = "Staus Bar";
                this.menuViewConsole.Text = "Consol Window";

                this.LogFileToolStripMenuItem.Text = "&File";
                this.LogEditToolStripMenuItem.Text = "&Edit";
                this.menuLpussCopyLines.Text = "Copy";
                this.menuLpussCopyCol.Text = "Copy Column";
                this.LogBMarkToolStripMenuItem.Text = "Bookmark";
                this.menuLpussBmarkToggle.Text = "Toogle Bookmark";
                this.menuLpussBmarkPrev.Text = "Prev bookmark";
                this.menuLpussBmarkNext.Text = "Next Bookmark";
                this.menuLpussBmarkClear.Text = "Remove All Bookmarks";
                this.menuLpussFullScreen.Text = "Full Screen";

                this.menuExternalToolEdit.Text = "External Tools..";
                this.tslExternalTools.Text = "Tools";
                this.toolsMenu.Text = "&Tools";


                this.tsbCapture.Text = "Capture";
                this.tsbCapture.ToolTipText = "Screen capture(Alt+6)";
                this.menuAdvenced.Text = "&Advanced";
                this.menuAdvSetAdbName.Text = "Set ADB.exe name";

                // These menu items show their shortcut inside the caption text, so the strings
                // must stay in step with the shortcut keys set on the matching Window menu items.
                this.menuTabClose.Text = "Close Tab      Ctrl+W";
                this.menuTabCloseOthers.Text = "Close Others  Ctrl+Alt+W";
                this.menuTabCloseAll.Text = "Close All Tabs  Ctrl+Shift+W";
                this.closeWndToolStripMenuItem.Text = "Close      Ctrl+W";
                this.closeOthersToolStripMenuItem.Text = "Close Others  Ctrl+Alt+W";
                this.closeAllToolStripMenuItem.Text = "Close All  Ctrl+Shift+W";


                this.menuAdvSettingResetAll.Text = "Reset Setting";


                tsbRegister.Text = "REGISTER";
                tscbDevices.ToolTipText = "ADB Device list";
            }
        }

        /// <summary>
        /// Runs after the first display. The daily update check starts in the background, and the
        /// device strip is pinned to the left edge with the external tools strip placed 30 pixels
        /// to its right but kept hidden. Adb is then looked for on PATH before the first device
        /// refresh runs.
        /// </summary>
        private void MDIParent_Shown(object sender, EventArgs e)
        {
            CheckUpdate();

            toolStripDevice.Location = new Point(3, 0);
            // Example: a device strip 954 pixels wide at X 3 places the external tools strip at X
            // 987.
            toolStripExternalTools.Location = new Point(toolStripDevice.Location.X + toolStripDevice.Width + 30, toolStripExternalTools.Location.Y);
            toolStripExternalTools.Visible = false;

            // Runs before the refresh so that an adb downloaded here is already unpacked when the
            // devices query starts.
            CheckAdbIsOnPath();

            tsbRefresh_Click(sender, e);
        }

        /// <summary>
        /// Does nothing when either the configured adb name or plain "adb.exe" is found on PATH.
        /// Otherwise it asks the update service for the "ADB" package, downloads it as a zip into
        /// the current directory, unpacks it there and deletes the archive. Each failing step only
        /// prints a console line, and a failed download also offers to open the project page in a
        /// browser.
        /// </summary>
        void CheckAdbIsOnPath()
        {
            if( !Utils.IsExeFileOnPath(Utils.ADB_EXE) && !Utils.IsExeFileOnPath("adb.exe") )
            {
                String warningMsg;
                if(DreamyUtils.Str.IsKoreanSystem())
                {
                    warningMsg = "adb.exe가 경로상에 없어 다운로드 합니다...";
                }
                else
                {
                    warningMsg = "Can't find adb.exe, trying to download...";
                }
                printText(warningMsg);

                // cannot find adb.exe... umm...
                string adb_file_url;
                string version;

                string update_info_url = "http://updates.example/dtf/update/app_update_info.php?mn=YOUR_APP_ID";
                string notesKor, notesEng, date, extra;
                // Fills version and adb_file_url from the same update service the program's own
                // updates use, under the name "ADB"; a false return leaves nothing to download.
                if(MyUpdate.GetUpdateInfo2(
                    "ADB",
                    update_info_url, out version, out adb_file_url, 
                    out notesKor, out notesEng, out date, out extra))
                {
                    // A null or empty download address ends the method before anything is written.
                    if (adb_file_url == null || adb_file_url.Length == 0)
                    {
                        printText("Wrong adb file url!");
                        return;
                    }

                    // Example: version 1.0.41 gives adb_1.0.41.zip, written relative to the
                    // current directory, which is also where it is unpacked.
                    string downloadFile = "adb_" + version + ".zip";
                    if (INet.DownloadFile(adb_file_url, downloadFile))
                    {
                        printText("Download Complete.");
                        if (!Utils.Unzip(downloadFile, "."))
                        {
                            printText("Unzip failed!");
                        }
                        // The archive is removed even when unpacking failed; a delete error goes
                        // to printException.
                        try
                        {
                            File.Delete(downloadFile);
                        }
                        catch (Exception ex) { printException(ex); }
                    }
                    else
                    {
                        printText("Download failed!");

                        String msg = "adb.exe가 경로상에 없습니다. adb.exe를 PATH 경로에 위치시켜 주세요.\r\n(adb-win-+++.zip 파일)";
                        if (!DreamyUtils.Str.IsKoreanSystem())
                        {
                            msg = "Cannot find adb.exe in PATH. Please check adb.exe is available.\r\n(Download and unzip 'adb-win-+++.zip' file.)";
                        }

                        // Only a Yes answer starts the browser; either way the method returns with
                        // adb still missing from PATH.
                        if (DialogResult.Yes == MessageBox.Show(msg, "Warning", MessageBoxButtons.YesNo))
                        {
                            Process launch = new Process();
                            launch.StartInfo.FileName = "iexplore.exe";
                            launch.StartInfo.Arguments = "https://project.example/Zooo";
                            launch.Start();
                        }
                        return;
                    }
                }
                else
                {
                    printText("adb file info failed!");
                }
            }
            
        }

        /// <summary>
        /// Clears the first-update flag, reports the usage time when the session lasted long
        /// enough, and shows the purchase dialog to shareware users. It never sets e.Cancel, so
        /// closing always continues.
        /// </summary>
        private void MDIParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            int firstUpdated = int.Parse(Reg.SettingValue_GET("FirstUpdate", "0"));
            if (firstUpdated == 1)
            {
                if (OnFirstUpdateExit())
                {
                    Reg.SettingValue_SET("FirstUpdate", "0");
                }
            }

            sw.Stop();
            // Example: an elapsed 1:02:10 passes through Hours and is reported as "Used for
            // 01:02:10"; an elapsed 0:04:59 is not reported.
            if (sw.Elapsed.Hours >= 1 || sw.Elapsed.Minutes >= 5)
            {
                Program.SendAppStatic(String.Format("Used for {0:00}:{1:00}:{2:00}", sw.Elapsed.Hours, sw.Elapsed.Minutes, sw.Elapsed.Seconds));
            }

            if (mLicense.IsShareware())
            {
                BuyThisPlzForm buyForm = new BuyThisPlzForm();
                buyForm.ShowDialog();
            }
        }

        /// <summary>
        /// After the form has closed, the folder from GetTempDir is removed with all its contents;
        /// a failure such as a file still held open goes to printException.
        /// </summary>
        private void MDIParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            String tmpDir = GetTempDir();
            if (Directory.Exists(tmpDir))
            {
                try
                {
                    Directory.Delete(tmpDir, true);
                }
                catch (Exception ex)
                {
                    printException(ex);
                }
            }
        }

        /// <summary>
        /// Creates a new welcome form on every call without looking for an existing one;
        /// closeWelcomeForm closes every instance.
        /// </summary>
        private void openWelcomeForm()
        {
            BnWelcomeForm welcomeForm = new BnWelcomeForm(this);

            welcomeForm.MdiParent = this;
            welcomeForm.WindowState = FormWindowState.Maximized;
            welcomeForm.Show();
        }

        public void closeWelcomeForm()
        {
            // MdiChildren returns a new array, so closing children inside this loop does not
            // disturb the iteration; each closed welcome form also loses its tab through
            // ActiveMdiChild_FormClosed if one was made for it.
            foreach (Form childForm in MdiChildren)
            {
                if (childForm is BnWelcomeForm)
                {
                    childForm.Close();
                }
            }
        }

        /// <summary>
        /// Saves geometry only in the Normal state, so maximized or minimized sizes never overwrite
        /// the restore bounds. Maximizing only sets the flag, and minimizing saves nothing.
        /// </summary>
        private void MDIParent_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Reg.SettingValue_SET("SetMain_PosX", Location.X.ToString());
                Reg.SettingValue_SET("SetMain_PosY", Location.Y.ToString());
                Reg.SettingValue_SET("SetMain_PosW", Width.ToString());
                Reg.SettingValue_SET("SetMain_PosH", Height.ToString());
                Reg.SettingValue_SET("SetMain_PosMax", false.ToString());
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                Reg.SettingValue_SET("SetMain_PosMax", true.ToString());
            }
        }

        /// <summary>
        /// Keeps exactly one visible child: the active one is maximized and all others are
        /// minimized. The first activation of a form creates its tab, whose caption ends in "  ×"
        /// as the close hotspot, cross-links form and tab through their Tag fields and subscribes
        /// to FormClosed. Later activations only reselect the tab. A log viewer child also shows
        /// the log menu and hides the console, and any other child reverses both.
        /// </summary>
        private void BonniebelMDIParent_MdiChildActivate(object sender, EventArgs e)
        {
            // Raised with no active child after the last child closes; the tab strip is hidden and
            // the log menu keeps its current state.
            if (ActiveMdiChild == null)
            {
                tabForms.Visible = false;
                return;
            }

            foreach (Form childForm in MdiChildren)
            {
                if (childForm != ActiveMdiChild)
                {
                    childForm.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    childForm.WindowState = FormWindowState.Maximized;
                }
            }

            // A null Tag marks a form without a tab yet, so the tab and the FormClosed
            // subscription are made once per form; a child form must leave its own Tag unused for
            // this link to hold.
            if (ActiveMdiChild.Tag == null)
            {
                TabPage tp = new TabPage(ActiveMdiChild.Text + "  ×");
                tp.Tag = ActiveMdiChild;
                tp.Parent = this.tabForms;

                if (ActiveMdiChild is ILorlenoChild)
                {
                    // ILorlenoChild forms choose their own icon index into imageList1; all other
                    // forms get index 0.
                    tp.ImageIndex = (ActiveMdiChild as ILorlenoChild).getImageIndex();
                }
                else
                {
                    tp.ImageIndex = 0;
                }

                this.tabForms.SelectedTab = tp;
                ActiveMdiChild.Tag = tp;
                ActiveMdiChild.FormClosed += new FormClosedEventHandler(ActiveMdiChild_FormClosed);
            }

            if (!tabForms.Visible)
            {
                tabForms.Visible = true;
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which selects the same form
            // again; the index check here and that handler's own check keep the two from looping.
            for (int i = 0; i < tabForms.TabPages.Count; i++)
            {
                Form form = tabForms.TabPages[i].Tag as Form;
                if (form == ActiveMdiChild)
                {
                    if (tabForms.SelectedIndex != i)
                        tabForms.SelectedIndex = i;
                    break;
                }
            }


            // Exact type comparison: a subclass of BnLogPussForm takes the else branch.
            if (ActiveMdiChild.GetType() == typeof(BnLogPussForm))
            {
                BnLogPussForm fLogPuss = ActiveMdiChild as BnLogPussForm;

                if (!menuLogViewer.Visible)
                {
                    showSimpleView(true);
                    menuLogViewer.Visible = true;
                }
                // An empty logFile leaves the earlier status text in place.
                if (fLogPuss.logFile != "")
                {
                    this.StatusText = fLogPuss.logFile;
                }

            }
            else
            {
                if (menuLogViewer.Visible)
                {
                    showSimpleView(false);
                    menuLogViewer.Visible = false;
                }
            }
        }

        /// <summary>
        /// Activates the form behind the newly selected tab. Drawing is locked around the select so
        /// the switch is not repainted step by step, and the lock is skipped off Windows. Forms
        /// that are already active are skipped to avoid re-entering MdiChildActivate.
        /// </summary>
        private void tabForms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((this.tabForms.SelectedTab != null) && (this.tabForms.SelectedTab.Tag != null))
            {
                LockWindowUpdate(this.Handle);
                Form form = (Form)(this.tabForms.SelectedTab.Tag);
                if (form != ActiveMdiChild) form.Select();
                LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Removes the closed child's tab through the form's Tag and selects the last remaining
        /// tab, which activates that tab's form. A closed log viewer also triggers a forced garbage
        /// collection after its tab is gone.
        /// </summary>
        void ActiveMdiChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            TabPage tabpage = ((sender as Form).Tag as TabPage);
            bool bNeedCollect = false;
            // The type test reads the tab's Tag before the tab is disposed.
            if (tabpage.Tag is BnLogPussForm)
            {
                bNeedCollect = true;
            }
            tabpage.Dispose();
            if (tabForms.TabCount > 0)
            {
                tabForms.SelectTab(tabForms.TabCount - 1);
            }

            if (bNeedCollect)
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// A click inside the rightmost 20 pixels of any tab closes that tab's form; clicks
        /// elsewhere leave selection to the TabControl. Example: a tab spanning X 100 to 219 has
        /// its hotspot at X 200 to 219, the end where its caption closes with "  ×".
        /// </summary>
        private void tabForms_MouseClick(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            for (int i = 0; i < tabForms.TabCount; i++)
            {
                Rectangle r = tabForms.GetTabRect(i);
                r.X = r.Right - 20;
                r.Width = 20;
                if (r.Contains(p))
                {
                    TabPage tp = tabForms.TabPages[i];
                    if (tp.Tag != null)
                    {
                        (tp.Tag as Form).Close();
                    }
                }
            }
        }

        /// <summary>
        /// Last mouse position over the tab strip, kept by MouseMove because the MouseHover event
        /// carries no coordinates.
        /// </summary>
        Point tabP;
        /// <summary>
        /// Sets the one shared tooltip on the whole tab strip from the tab under tabP. Over the
        /// 20-pixel hotspot it shows the close text, over a log viewer tab the log file path, and
        /// otherwise an empty text. A point outside every tab leaves the previous tooltip as it
        /// was.
        /// </summary>
        private void tabForms_MouseHover(object sender, EventArgs e)
        {
            Point p = tabP;
            string toolTipTxt = "";
            for (int i = 0; i < tabForms.TabCount; i++)
            {
                Rectangle tabRect = tabForms.GetTabRect(i);
                if (tabRect.Contains(p))
                {
                    TabPage tabPage = tabForms.TabPages[i];
                    if (p.X > tabRect.Right - 20)
                    {
                        if(DreamyUtils.Str.IsKoreanSystem())
                        {
                            toolTipTxt = "창 닫기(Ctrl+W)";
                        }
                        else
                        {
                            toolTipTxt = "Close(Ctrl+W)";
                        }
                        ToolTip.SetToolTip( tabForms, toolTipTxt);
                    }
                    else if (tabPage.Tag is BnLogPussForm)
                    {
                        BnLogPussForm logf = (tabPage.Tag as BnLogPussForm);
                        ToolTip.SetToolTip(tabForms, logf.logFile);
                    }
                    else
                    {
                        ToolTip.SetToolTip(tabForms, toolTipTxt);
                    }
                }
            }
        }

        private void tabForms_MouseMove(object sender, MouseEventArgs e)
        {
            tabP = e.Location;
        }

        /// <summary>
        /// Opens a blank MDI child titled with the next number; only the hidden toolbar's New
        /// button is wired to it.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new System.Windows.Forms.Form();
            childForm.MdiParent = this;
            childForm.Text = "창" + childFormNumber++;
            childForm.Show();
        }

        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "텍스트 파일 (*.txt)|*.txt|모든 파일 (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = openFileDialog.FileName;
            }
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "텍스트 파일 (*.txt)|*.txt|모든 파일 (*.*)|*.*";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string FileName = saveFileDialog.FileName;
            }
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckOnClick flips the check mark before this handler runs, so Checked already holds the
        /// new state.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Closes the active child. If no child is active afterwards, which happens when the last
        /// child closed, the welcome form is opened so the window is not left empty.
        /// </summary>
        private void closeWndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                ActiveMdiChild.Close();
            }

            if (ActiveMdiChild == null)
            {
                // welcome 보여주기
                openWelcomeForm();
            }
        }

        /// <summary>
        /// The welcome form is opened afterwards even if some child refused to close, and any
        /// earlier welcome form is closed along with the rest.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
            openWelcomeForm();
        }

        /// <summary>
        /// With no active child, topForm is null and every child is closed.
        /// </summary>
        private void closeOthersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form topForm = ActiveMdiChild;
            foreach (Form childForm in MdiChildren)
            {
                if (topForm == null || childForm != topForm)
                {
                    childForm.Close();
                }
            }
        }

        private void menuHomepage_Click(object sender, EventArgs e)
        {
            AboutForm.visitHomepage();
        }

        /// <summary>
        /// Non-modal and without an MDI parent, so each click opens another feedback window outside
        /// the tab strip.
        /// </summary>
        private void menuSendOpinion_Click(object sender, EventArgs e)
        {
            SendFeedbackForm sff = new SendFeedbackForm();
            sff.Show();
        }

        /// <summary>
        /// Manual update check run on the UI thread under the wait cursor. Today's date is stored
        /// first, so the automatic check in CheckUpdate skips the rest of the day. It then either
        /// offers the download page for a newer build or reports that the running build is current,
        /// showing newVersion as the query returned it.
        /// </summary>
        private void menuCheckUpdate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The fixed yyyy_MM_dd pattern with the invariant culture keeps the stored string the
            // same shape on every locale, which CheckUpdate compares by plain equality.
            string strToday = DateTime.Now.ToString("yyyy_MM_dd", DateTimeFormatInfo.InvariantInfo);
            Reg.SettingValue_SET("UpdateDate", strToday);

            String url = "";
            String newVersion = "";

            string infoUrl = "http://updates.example/dtf/update/app_update_info.php?mn=YOUR_APP_ID";
            String title = "";
            String msg;
            string notesKor = null, notesEng = null, date = null, extra = null;
            if (MyUpdate.IsUpdateAvailable2(Application.ProductName, infoUrl, 
                BuildInfo.buildNo, ref newVersion, ref url, 
                ref notesKor, ref notesEng, ref date, ref extra))
            {
                // update available
                title = "업데이트 가능";
                msg = "새로운 버전이 나왔습니다. 다운 받을까요?\n\n - 현재버전: {0}\n - 신규버전: {1}\n\n[수정사항]\n{2}";
                msg = String.Format(msg, BuildInfo.getVersion2(), newVersion, notesKor);
                // The Korean text is built first and replaced on other systems, so the release
                // notes follow the same language choice as the captions.
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    title = "New version available";
                    msg = "There is a new version of this application available, click YES to update.\n\n - Current: {0}\n - Latest: {1}\n\n[New Features]\n{2}";
                    msg = String.Format(msg, BuildInfo.getVersion2(), newVersion, notesEng);
                }
                if (DialogResult.Yes == MessageBox.Show(msg, title, MessageBoxButtons.YesNo))
                {
                    INet.visitHomepage(url);
                }
            }
            else
            {
                // latest version already...
                String fmt = "현재 사용중인 버전이 최신입니다.\n\n - 현재버전: {0}\n - 신규버전: {1}";
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    fmt = "You're using latest version.\n\n - Current: {0}\n - Latest: {1}";
                }

                msg = String.Format(fmt, BuildInfo.getVersion2(), newVersion);
                MessageBox.Show(msg, "Update", MessageBoxButtons.OK );
            }

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Sets up the external tools manager: the macros offered for tool arguments and paths, the
        /// named icons, and the two XML files. Each file is written from an embedded default when
        /// missing from the program folder. Once loaded, the tool set becomes menu items in
        /// toolsMenu and buttons in toolStripExternalTools. Any exception in the file part goes to
        /// printException and stops the remaining steps.
        /// </summary>
        protected void InitializeTools()
        {
            List<ToolManager.Macro> toolMacros = new List<ToolManager.Macro>();
            toolMacros.Add(new ToolManager.Macro("$(CurLogFile)", "Current Log File"));
            toolMacros.Add(new ToolManager.Macro(String.Empty, String.Empty));
            toolMacros.Add(new ToolManager.Macro("$(Date)", "System Date"));
            toolMacros.Add(new ToolManager.Macro("$(Time)", "System Time"));
            toolMacros.Add(new ToolManager.Macro(String.Empty, String.Empty));
            toolMacros.Add(new ToolManager.Macro("$(ComputerName)", "Computer Name"));
            toolMacros.Add(new ToolManager.Macro("$(UserName)", "User Name"));

            List<ToolManager.Macro> toolPathMacros = new List<ToolManager.Macro>();
            toolPathMacros.Add(new ToolManager.Macro("$(AppDir)", "Application Directory"));
            toolPathMacros.Add(new ToolManager.Macro("$(ProgramFiles)", "Program Files"));
            toolPathMacros.Add(new ToolManager.Macro("$(MyDocuments)", "My Documents"));

            ImageList toolImages = new ImageList();
            toolImages.Images.Add("adobe", Lorleno.Properties.Resources.apps_adobe);
            toolImages.Images.Add("adobe_dw", Lorleno.Properties.Resources.apps_adobe_dw);
            toolImages.Images.Add("adobe_fw", Lorleno.Properties.Resources.apps_adobe_fw);
            toolImages.Images.Add("adobe_id", Lorleno.Properties.Resources.apps_adobe_id);
            toolImages.Images.Add("ai", Lorleno.Properties.Resources.apps_ai);
            toolImages.Images.Add("axialis", Lorleno.Properties.Resources.apps_axialis);
            toolImages.Images.Add("chrome", Lorleno.Properties.Resources.apps_chrome);
            toolImages.Images.Add("dropbox", Lorleno.Properties.Resources.apps_dropbox);
            toolImages.Images.Add("email", Lorleno.Properties.Resources.apps_email);
            toolImages.Images.Add("explorer", Lorleno.Properties.Resources.apps_explorer);
            toolImages.Images.Add("firefox", Lorleno.Properties.Resources.apps_firefox);
            toolImages.Images.Add("flashget", Lorleno.Properties.Resources.apps_flashget);
            toolImages.Images.Add("game", Lorleno.Properties.Resources.apps_game);
            toolImages.Images.Add("googleearth", Lorleno.Properties.Resources.apps_googleearth);
            toolImages.Images.Add("handbrake", Lorleno.Properties.Resources.apps_handbrake);
            toolImages.Images.Add("iexplorer", Lorleno.Properties.Resources.apps_iexplorer);
            toolImages.Images.Add("mediaplayer", Lorleno.Properties.Resources.apps_mediaplayer);
            toolImages.Images.Add("notepad", Lorleno.Properties.Resources.apps_notepad);
            toolImages.Images.Add("ps", Lorleno.Properties.Resources.apps_ps);
            toolImages.Images.Add("safari", Lorleno.Properties.Resources.apps_safari);
            toolImages.Images.Add("sonyericsson", Lorleno.Properties.Resources.apps_sonyericsson);
            toolImages.Images.Add("total_commander", Lorleno.Properties.Resources.apps_total_commander);

            try
            {
                // Created from the embedded default only when the file is missing, so an existing
                // file is never overwritten here.
                string tools_xml = Path.Combine(System.Windows.Forms.Application.StartupPath, "Tools.xml");
                if (!File.Exists(tools_xml))
                {
                    File.WriteAllText(tools_xml, Properties.Resources.ext_tools);
                }

                // ExpandToolMacros is passed as the expander, so macro text is resolved against
                // this window's state whenever the manager calls it.
                this.mTools = new ToolManager.Tools(tools_xml, toolMacros, toolPathMacros,
                    new ToolManager.Tools.MacroExpander(this.ExpandToolMacros), toolImages);

                // The fixed list is created the same way and loaded into the same manager after
                // the main list.
                string fixed_tools = Path.Combine(System.Windows.Forms.Application.StartupPath, "FixedTools.xml");
                if (!File.Exists(fixed_tools))
                {
                    File.WriteAllText(fixed_tools, Properties.Resources.ext_tools_fixed);
                }
                this.mTools.LoadFixedTools(fixed_tools);

                // The same position arguments are used again in menuExternalToolEdit_Click, so a
                // rebuild puts the items where the first build did.
                this.mTools.BuildToolMenu(this.toolsMenu, 0);
                this.mTools.BuildToolBar(this.toolStripExternalTools, 2, false, ToolStripItemDisplayStyle.Image);
            }
            catch (Exception ex)
            {
                printException(ex);
            }

        }

        /// <summary>
        /// Plain text replacement of each known macro, so a macro that appears twice is replaced
        /// everywhere and unknown macros stay literal. $(CurLogFile) is replaced only while the
        /// active child is a log viewer with a non-null logFile; otherwise it stays as typed.
        /// Example: "$(AppDir)\notes.txt" with the program in C:\Apps becomes "C:\Apps\notes.txt".
        /// </summary>
        protected string ExpandToolMacros(String str)
        {
            if (this.ActiveMdiChild != null && this.ActiveMdiChild is BnLogPussForm)
            {
                if ((this.ActiveMdiChild as BnLogPussForm).logFile != null)
                {
                    str = str.Replace("$(CurLogFile)", (this.ActiveMdiChild as BnLogPussForm).logFile);
                }
            }


            // Date and time use the current culture's short formats, so the expanded text differs
            // between locales.
            str = str.Replace("$(Date)", DateTime.Today.ToShortDateString());
            str = str.Replace("$(Time)", DateTime.Now.ToShortTimeString());
            str = str.Replace("$(ComputerName)", SystemInformation.ComputerName);
            str = str.Replace("$(UserName)", Environment.UserName);
            str = str.Replace("$(AppDir)", Application.StartupPath);
            str = str.Replace("$(ProgramFiles)", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            str = str.Replace("$(MyDocuments)", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

            return str;
        }

        /// <summary>
        /// Opens the tool editor. On OK, the old menu items and buttons are removed before the
        /// edited set is added back in the same places; any other result leaves both untouched.
        /// </summary>
        private void menuExternalToolEdit_Click(object sender, EventArgs e)
        {
            if (this.mTools.Edit(ToolManager.Tools.EditFlags.PromptToSave |
                                 ToolManager.Tools.EditFlags.ShowToolBarButton |
                                 ToolManager.Tools.EditFlags.AllowLockedUIEdit) == DialogResult.OK)
            {
                this.mTools.RemoveToolMenu(this.toolsMenu);
                this.mTools.RemoveToolBar(this.toolStripExternalTools);

                this.mTools.BuildToolMenu(this.toolsMenu, 0);
                this.mTools.BuildToolBar(this.toolStripExternalTools, 2, false, ToolStripItemDisplayStyle.Image);
            }
        }

        /// <summary>
        /// Folder named tmp beside the executable; the FormClosed handler deletes it with all its
        /// contents at the end of each session.
        /// </summary>
        public String GetTempDir()
        {
            return Path.Combine(Application.StartupPath, "tmp");
        }

        public void printDebug(String str)
        {
        }

        public void printException(Exception ex)
        {
            printDebug(ex.Message);
            printDebug(ex.StackTrace);
        }

        /// <summary>
        /// Appends one line to the console, adding a CRLF separator only when the box already has
        /// text, so the first line has no leading blank. Newlines are trimmed from both ends first
        /// and carriage returns after: "abc\r\n" becomes "abc", while "\r\nabc" keeps its inner
        /// newline and becomes "\nabc". Any exception, including one from a null argument, is
        /// written to the standard console instead.
        /// </summary>
        public void printText(String str)
        {
            try
            {
                str = str.Trim(new char[] { '\n' });
                str = str.Trim(new char[] { '\r' });
                if(tbOutput.Text == "")
                    tbOutput.AppendText(str);
                else
                    tbOutput.AppendText("\r\n" + str);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Handler for the "devices" query, called on the UI thread. An error is printed, with a
        /// one-time warning when adb is not on PATH; otherwise the device list is filled from the
        /// output. It then keeps or drops the held device and writes the device count on the
        /// refresh button, or adds "Not Ready." when no device line was found.
        /// </summary>
        void tsbRefresh_Complete(string sArg, string result, String err)
        {
            String[] lines;
            bool bExist = false;

            if (tscbDevices == null || tscbDevices.Items == null)
                return;

            // bRefreshFirst is cleared only on the error path, so the adb warning can appear on
            // the first failing refresh even after earlier ones succeeded.
            if (err != "")
            {
                printText(err);
                if (bRefreshFirst)
                {
                    if (!Utils.IsExeFileOnPath(Utils.ADB_EXE) && !Utils.IsExeFileOnPath("adb.exe"))
                    {
                        String warningMsg = "adb.exe가 경로상에 없습니다. adb.exe를 PATH 경로에 위치시켜 주세요.";
                        if (!DreamyUtils.Str.IsKoreanSystem())
                        {
                            warningMsg = "Cannot find adb.exe in PATH. Please check adb.exe is available.";
                        }
                        MessageBox.Show(warningMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    bRefreshFirst = false;
                }
            }

            if (err.Length == 0)
            {
                // The first line is the header and is skipped. A later line counts only when it
                // splits on tab into exactly two fields, and its first field is taken as the
                // serial. Example: "List of devices attached\nemulator-5554\tdevice\n\n" splits
                // into four lines and adds "emulator-5554"; blank lines give one field and are
                // skipped. At least three lines are needed before any line is examined.
                lines = result.Split(new char[] { '\n' });

                if (lines.Length > 2)
                {
                    for (int i = 1; i < lines.Length; i++)
                    {
                        String[] items = lines[i].Split(new char[] { '\t' });
                        if (items.Length == 2)
                        {
                            this.tscbDevices.Items.Add(items[0]);
                            bExist = true;
                        }
                    }
                }
            }

            string deviceCnt = "";
            try
            {
                if (bExist)
                {
                    if (tscbDevices.Items.Count > 0)
                    {
                        // Index 0 is selected first, then replaced by the held device if it is
                        // still listed; a held device that has vanished is released, which unlocks
                        // the combo box.
                        tscbDevices.SelectedIndex = 0;
                        if (this.deviceName != "")
                        {
                            int find = tscbDevices.Items.IndexOf(this.deviceName);
                            if (find == -1)
                            {
                                this.releaseCurDevice();
                            }
                            else
                            {
                                tscbDevices.SelectedItem = this.deviceName;
                            }
                        }
                        // Example: two devices give "[2]" on the refresh button; the caption is
                        // empty when no device was found.
                        deviceCnt = String.Format("[{0}]", tscbDevices.Items.Count);

                    }
                }
                else
                {
                    // Placeholder shown whenever no device line was parsed, including after an
                    // error.
                    tscbDevices.Items.Add("Not Ready.");
                    if (this.deviceName != "")
                    {
                        this.releaseCurDevice();
                    }
                }
            }
            catch (Exception ex)
            {
                printException(ex);
            }
            tsbRefresh.Text = deviceCnt;
        }

        /// <summary>
        /// True until the first failed refresh has run its adb-on-PATH check.
        /// </summary>
        bool bRefreshFirst = true;
        /// <summary>
        /// Argument of the latest query, handed back unchanged to its handler.
        /// </summary>
        String sBgwArg = "";
        /// <summary>
        /// The worker started by the latest startAdbWorker call; completions from any other worker
        /// are ignored.
        /// </summary>
        BackgroundWorker bgwAdbStarted = null;

        /// <summary>
        /// The list is cleared first, so the combo box stays empty while a query runs. A click
        /// during a busy query only stops it and starts nothing, so the next click starts a fresh
        /// one. Otherwise a "devices" query starts with a 3-second timeout and tsbRefresh_Complete
        /// as its handler.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            tscbDevices.Items.Clear();
            if (bgwAdb.IsBusy)
            {
                stopAdbWorker();
                return;
            }

            startAdbWorker("devices", tsbRefresh_Complete, 3000);
            
        }

        /// <summary>
        /// Stores the choice, shows it in the status bar and passes it to the active child if that
        /// child is an ILorlenoChild; other children are not told here. The empty string is the
        /// release case and shows "Device released.".
        /// </summary>
        private void selectCurDevice(string sDeviceName)
        {
            this.deviceName = sDeviceName;
            if (deviceName == "")
            {
                tslStatus.Text = "Device released.";
            }
            else
            {
                tslStatus.Text = "[" + deviceName + "] is selected.";
            }
            if (this.ActiveMdiChild != null)
            {
                if (ActiveMdiChild is ILorlenoChild)
                {
                    (ActiveMdiChild as ILorlenoChild).setCurrentDevice(deviceName);
                }
            }
        }

        /// <summary>
        /// Also restores the Select caption and unlocks the combo box, undoing what
        /// tsbSelectDevice_Click does on select.
        /// </summary>
        private void releaseCurDevice()
        {
            selectCurDevice("");
            this.tsbSelect.Text = "Select";
            tscbDevices.Enabled = true;
        }

        /// <summary>
        /// Toggles between select and release by its own caption. Selecting needs an entry other
        /// than the placeholder, and nothing happens when none is chosen; while a device is held,
        /// the combo box is locked so the list cannot change the choice.
        /// </summary>
        private void tsbSelectDevice_Click(object sender, EventArgs e)
        {
            if (tsbSelect.Text == "Select")
            {
                if (tscbDevices.SelectedItem != null && tscbDevices.SelectedItem.ToString() != "ADB device list")
                {
                    selectCurDevice(tscbDevices.SelectedItem.ToString());
                    tsbSelect.Text = "Release";
                    tscbDevices.Enabled = false;
                }
            }
            else
            {
                releaseCurDevice();
            }
        }

        /// <summary>
        /// Like the property, file and log openers below, this creates a new maximized child on
        /// every call; MdiChildActivate then adds its tab.
        /// </summary>
        public void tsbCmdCatcher_Click(object sender, EventArgs e)
        {
            BnCmdCatcherForm form = new BnCmdCatcherForm( this);
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        public void tsbPropertyManager_Click(object sender, EventArgs e)
        {
            BnPropMngrForm form = new BnPropMngrForm( this);
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        public void tsbFileManager_Click(object sender, EventArgs e)
        {
            BnFileExplorerForm form = new BnFileExplorerForm( this);
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        public void tsbLogCatFilter_Click(object sender, EventArgs e)
        {
            BnLogPussForm form = new BnLogPussForm( this);
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        /// <summary>
        /// Opens one log viewer per existing path and loads the file into it after the viewer is
        /// shown; missing paths are reported on the console and skipped. Each opened file's folder
        /// is saved as the recent folder, so with several files the last one's folder remains. A
        /// null array opens nothing.
        /// </summary>
        public void tsbLogCatFilter_WithFiles( String[] fileNames)
        {
            BnLogPussForm form = null;
            if (fileNames == null)
            {
                return;
            }

            foreach (String file in fileNames)
            {
                if (!File.Exists(file))
                {
                    printText("ERROR! File not exist. - " + file);
                    continue;
                }

                Reg.SettingValue_SET("SetPuss_RecentFolder", Path.GetDirectoryName(file));

                form = new BnLogPussForm(this);
                form.MdiParent = this;
                form.WindowState = FormWindowState.Maximized;
                form.Show();

                form.OpenLogFile(file);
            }
        }

        /// <summary>
        /// Single instance: an Apk Manager already open anywhere in the application is activated
        /// instead of a second one being created.
        /// </summary>
        public void tsbApkMngr_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in Application.OpenForms)
            {
                if (childForm.GetType() == typeof(BnApkMngrForm))
                {
                    childForm.Activate();
                    return;
                }
            }

            BnApkMngrForm form = new BnApkMngrForm(this);
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
        }

        public void tsbDebugAssist_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts a helper executable from the startup folder when it exists; when it is missing,
        /// the click does nothing.
        /// </summary>
        public void tsbCapture_Click(object sender, EventArgs e)
        {
            String orgExeName = "CaptureOwl.exe";
            String execPath = Path.Combine(Application.StartupPath, orgExeName);

            if (File.Exists(execPath))
            {
                Process appProc = new Process();
                appProc.StartInfo.FileName = execPath;
                appProc.Start();
            }
        }

        /// <summary>
        /// Shows the purchase dialog modally; only the hidden TEST button is wired to it.
        /// </summary>
        private void tsbDebugTest_Click(object sender, EventArgs e)
        {
            BuyThisPlzForm test = new BuyThisPlzForm();
            test.ShowDialog();
        }

        /// <summary>
        /// Compares the exact runtime type, so the log viewer commands below act only when the
        /// active child is exactly BnLogPussForm, and with no active child they do nothing.
        /// </summary>
        private bool checkChildType(Type childType)
        {
            return ActiveMdiChild != null && ActiveMdiChild.GetType() == childType;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form form = new AboutForm();
            form.ShowDialog();
        }

        private void tsbSendFeedback_Click(object sender, EventArgs e)
        {
            this.menuSendOpinion_Click(sender, e);
        }

        /// <summary>
        /// For shareware users, opens the license dialog preset to the shareware option with the
        /// agreement ticked; on success it only shows a message asking for a restart, and mLicense
        /// is not queried again here. Registered users just get a notice.
        /// </summary>
        private void tsbRegister_Click(object sender, EventArgs e)
        {
            if (mLicense.IsShareware())
            {
                CheckLicenseForm licenseForm = new CheckLicenseForm();
                licenseForm.radioUseShareware.Checked = true;
                licenseForm.checkAgree.Checked = true;
                licenseForm.ShowDialog();
                if (licenseForm.bAuthenticated)
                {
                    Utils.ShowMessageBoxSimple("Thank you!", "정품 등록되었습니다. 프로그램을 재시작해주세요.",
                                                "Thank you for registering Zooo. Please restart program.");
                }
            }
            else
            {
                String title = "정품 사용자입니다.";
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    title = "You're already registered.";
                }
                MessageBox.Show(title, "Thank you.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //LogPuss 관련
        private void menuLpussSaveAs_Click(object sender, EventArgs e)
        {
            // Each log viewer command below follows this pattern: it does nothing unless a
            // BnLogPussForm is active, then calls the matching member of that form, mostly with
            // null sender and arguments.
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.tsbSaveAs_Click(null, null);
        }

        private void menuLpussCrop_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.tsbLogCrop_Click(null, null);
        }

        private void menuLpussOpenFile_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.tsbFileOpen_Click(null, null);
        }

        private void menuLpussBmarkToggle_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.BookmarkToggle();
        }

        private void menuLpussBmarkNext_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.BookmarkGoNext();
        }

        private void menuLpussBmarkPrev_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.BookmarkGoPrev();
        }

        private void menuLpussBmarkClear_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.BookmarkClearAll();
        }

        private void menuLpussFullScreen_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            // Only flips the viewer's full-screen button; the switch itself is left to whatever
            // the viewer does when that button's check state changes.
            form.tsbFullScreen.Checked = !form.tsbFullScreen.Checked;
        }

        private void menuLpussSearch_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.Search_ShowForm();
        }

        private void menuLpussSearchForward_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.Search_FindNext();
        }

        private void menuLpussSearchBackward_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.Search_FindPrev();
        }

        private void menuLpussCopyLines_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.lvList_CopySelLines();
        }

        private void menuLpussCopyCol_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            form.menuLvListCopyColumn_Click(null, null);
        }

        private void menuGoto_Click(object sender, EventArgs e)
        {
            if (!checkChildType(typeof(BnLogPussForm)))
                return;
            BnLogPussForm form = ActiveMdiChild as BnLogPussForm;
            // Unlike the other commands, this one passes this window as the sender.
            form.tsbGoto_Click(this, null);
        }


        /// <summary>
        /// The log viewer activation also hides this panel through showSimpleView, which leaves
        /// this menu's check mark unchanged.
        /// </summary>
        private void menuViewConsole_Click(object sender, EventArgs e)
        {
            panelLower.Visible = menuViewConsole.Checked;
        }


        private void menuDOFakeLang_None_Click(object sender, EventArgs e)
        {
            this.setFakeLanguage(0);
        }

        private void menuDOFakeLanguage_Eng_Click(object sender, EventArgs e)
        {
            this.setFakeLanguage(1);
        }

        private void menuDOFakeLanguage_Kor_Click(object sender, EventArgs e)
        {
            this.setFakeLanguage(2);
        }

        /// <summary>
        /// The codes follow the three menu items: 0 for none, 1 for English, 2 for Korean. The
        /// setting is stored only when the user agrees to the restart, which follows at once.
        /// </summary>
        void setFakeLanguage(int nLang)
        {
            if (DialogResult.Yes == MessageBox.Show("Program will be restarted.", "Fake language", MessageBoxButtons.YesNo))
            {
                Str.SetFakeLanguage(nLang);
                Utils.RestartApp();
            }
        }

        /// <summary>
        /// Prefills the current setting and accepts a new name only if, after trimming, it is found
        /// on PATH. The name is then saved and given to both Utils and ShellLib, so the next query
        /// uses it without a restart; a rejected name leaves the old one in force.
        /// </summary>
        private void menuAdvSetAdbName_Click(object sender, EventArgs e)
        {
            SimpleInputForm2 iForm = new SimpleInputForm2();
            iForm.Text = "Input ADB.exe Name";
            iForm.label1.Text = "Input your own adb.exe filename.";
            iForm.btnBrowse.Visible = false;
            iForm.tbName.Text = Reg.SettingValue_GET("SetPuss_AdbExeCmd", "adb.exe");
            iForm.ShowDialog();
            if (iForm.bIsOK && iForm.TextMsg.Length > 0)
            {
                string trimAdb = iForm.TextMsg.Trim();
                if (!Utils.IsExeFileOnPath(trimAdb))
                {
                    String msg = trimAdb + "가 실행 가능하지 않습니다.\nPATH 상에 해당 파일이 있는지 확인하세요.";
                    if (!DreamyUtils.Str.IsKoreanSystem())
                    {
                        msg = trimAdb + "is not executable.\nPlease check file is in PATH.";
                    }
                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK);
                    return;
                }
                Reg.SettingValue_SET("SetPuss_AdbExeCmd", trimAdb);
                Utils.ADB_EXE = ShellLib.ADB_EXE = trimAdb;
            }
        }

        /// <summary>
        /// After confirmation, deletes the whole HKCU\Software\Lorleno key tree and restarts.
        /// DeleteSubKeyTree throws when that key does not exist, and the restart is then not
        /// reached.
        /// </summary>
        private void menuAdvSettingResetAll_Click(object sender, EventArgs e)
        {
            String msgAll = "모든 설정이 초기화 됩니다. 계속 하시겠습니까?";
            if (!DreamyUtils.Str.IsKoreanSystem())
            {
                msgAll = "All settings will be initialized, continue?";
            }
            if (DialogResult.Yes == MessageBox.Show(msgAll, "Warning", MessageBoxButtons.YesNo))
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\Lorleno");
                Utils.RestartApp();
            }
        }

        ///////////////  ADB 인터페이스 스레드화  //////////////////////////////////

        private void bgwAdb_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each call keeps its own output: a stopped call may still be finishing while a newer one runs.
            string sResult, sError;
            // Runs on a pool thread through the shared ShellLib; stopAdbWorker calls Kill on the
            // same object from the UI thread.
            mShellLib.ExecueteADB((string)e.Argument, out sResult, out sError);
            // Both strings travel in one array, output first and error second, the order
            // RunWorkerCompleted unpacks them in.
            e.Result = new string[] { sResult, sError };
        }

        private void bgwAdb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A call stopped for a newer one reports nothing; only the last call started answers.
            if (sender != bgwAdbStarted)
            {
                return;
            }
            // Stopping the watcher first keeps a late timeout tick from stopping the next query.
            timerBgwWatcher.Stop();
            // First, handle the case where an exception was thrown.
            if (e.Error != null)
            {
                // An exception from the shell call is printed, and the handler is not called for
                // that query.
                this.printText(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                // Next, handle the case where the user canceled 
                // the operation.
                // Note that due to a race condition in 
                // the DoWork event handler, the Cancelled
                // flag may not have been set, even though
                // CancelAsync was called.
                printText("ADB Canceled");
                if (adbEventHandler != null)
                {
                    adbEventHandler(sBgwArg, "", "Time Out.");
                }
            }
            else if( adbEventHandler != null )
            {
                // Called on the UI thread, because BackgroundWorker raises this event through the
                // context of the thread that started it.
                string[] output = (string[])e.Result;
                adbEventHandler(sBgwArg, output[0], output[1]);
            }
        }

        /// <summary>
        /// stopAdbWorker stops this timer before anything else, so each timeout fires only once.
        /// </summary>
        private void timerBgwWatcher_Tick(object sender, EventArgs e)
        {
            this.stopAdbWorker();
        }

        /// <summary>
        /// Receives the argument that was run, the standard output and the error text;
        /// tsbRefresh_Complete treats an empty error string as success.
        /// </summary>
        public delegate void AdbEventHandler(String sArg, String sResult, String sError);
        /// <summary>
        /// One slot, for the latest query only; the bgwAdbStarted check keeps completions of
        /// replaced queries from reaching it.
        /// </summary>
        AdbEventHandler adbEventHandler = null;

        /// <summary>
        /// Runs one ADB command in the background and reports to handler. A query still running is
        /// stopped first, and handler and argument are stored before the worker starts. A positive
        /// waitTimeMsec arms the watcher, so 3000 stops the query after three seconds; zero or less
        /// means no timeout.
        /// </summary>
        public void startAdbWorker(String sArg, AdbEventHandler handler, int waitTimeMsec)
        {
            if (bgwAdb.IsBusy)
            {
                this.stopAdbWorker();
            }
            adbEventHandler = handler;
            sBgwArg = sArg;
            if (waitTimeMsec > 0)
            {
                timerBgwWatcher.Interval = waitTimeMsec;
                timerBgwWatcher.Start();
            }
            bgwAdbStarted = bgwAdb;
            bgwAdb.RunWorkerAsync(sArg);
        }

        /// <summary>
        /// Stops the timer, calls Kill on the shell runner and requests cancellation, then swaps in
        /// a new worker wired to the same handlers, so a new query can start without waiting for
        /// the old one. bgwAdbStarted is not changed here, so the stopped worker's completion is
        /// still delivered until another query starts.
        /// </summary>
        public void stopAdbWorker()
        {
            timerBgwWatcher.Stop();
            mShellLib.Kill();
            bgwAdb.CancelAsync();

            bgwAdb.Dispose();
            bgwAdb = new BackgroundWorker();
            bgwAdb.WorkerSupportsCancellation = true;
            bgwAdb.DoWork += new DoWorkEventHandler(bgwAdb_DoWork);
            bgwAdb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwAdb_RunWorkerCompleted);
        }

        ////////// 섀어 웰어 체크 코드   ///////////////////
        // shareware, online report...

        private bool CheckLicenseKey()
        {
            // Returns true at once for an available license. A shareware license also passes, but
            // shows the register button and starts the shareware timer. Otherwise the license
            // message, if any, is shown and the license dialog decides; an unauthenticated result
            // returns false, and Load then closes the window.
            if (!mLicense.IsAvailable())
            {
                if (mLicense.IsShareware())
                {
                    //작성서버 잘못교체로 채크아웃까지 뜨기때문에 셰어웨어 2시간지나면 종료
                    tsbRegister.Visible = true;
                    // Ten-minute ticks, which timerShareware_Tick counts.
                    timerShareware.Interval = 600000;
                    printText("[Shareware version] 2 hours time limit.");
                    timerShareware.Start();
                }
                else
                {
                    if (mLicense.message != null && mLicense.message.Length > 0)
                    {
                        MessageBox.Show(mLicense.message, "License", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    CheckLicenseForm dlgNewLicense = new CheckLicenseForm();
                    dlgNewLicense.ShowDialog();
                    if (!dlgNewLicense.bAuthenticated)
                    {
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Ticks seen so far by timerShareware_Tick, compared before each increment.
        /// </summary>
        int nSharewareWatchCount = 0;

        /// <summary>
        /// With ten-minute ticks, the tick that finds the count at 11 is the twelfth, at 120
        /// minutes, and shows a notice. The first tick that finds it above 12 is the fourteenth, at
        /// 140 minutes; it disables the timer, shows the final notice and closes the window. Ticks
        /// return early once the license is no longer shareware.
        /// </summary>
        private void timerShareware_Tick(object sender, EventArgs e)
        {
            if(!this.mLicense.IsShareware())
                return;

            if (nSharewareWatchCount == 11)
            {
                String msg = "Shareware 사용시간이 10분후 만료됩니다. 프로그램을 다시 시작해 주세요!!\r\n"
                    +"정품등록을 하시면 제한없이 사용하실 수 있습니다.";
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    msg = "Sorry, thins program will be closed in 10 min. nPlease restart program!!\r\n"
                    + "You can use full functions on registered version.";
                }
                // The notice runs on its own thread, so its message box does not hold the UI
                // thread and the program keeps working behind it.
                Thread t = new Thread(() => { MessageBox.Show(msg, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); });
                t.Start();
            }
            else if (nSharewareWatchCount > 12)
            {
                timerShareware.Enabled = false;

                String msgBusy = "Shareware 사용시간이 만료되었습니다.\r\n프로그램을 다시 시작해 주세요!!\r\n"
                    +"정품등록을 하시면 제한없이 사용하실 수 있습니다.";
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    msgBusy = "Sorry, Shareware has 2 hour time limit.\r\nPlease restart program.\r\nYou can use full functions on registered version.";
                }
                MessageBox.Show(msgBusy, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.Close();
            }

            nSharewareWatchCount++;
        }

        /// <summary>
        /// Starts the automatic update check at most once per calendar day: when the stored date
        /// string equals today's, it returns, and otherwise DoCheckUpdate runs on a new background
        /// worker. The stored default never equals a current date, so the first run always checks.
        /// </summary>
        private void CheckUpdate()
        {
            // only check once a day.
            string todayStr = DateTime.Now.ToString("yyyy_MM_dd", DateTimeFormatInfo.InvariantInfo);

            string previousStr = Reg.SettingValue_GET("UpdateDate", "1980_02_22");

            try
            {
                if (todayStr.Length > 0 && previousStr.Length > 0 &&
                    todayStr == previousStr)
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            //백그라운트 워커으로 체크
            BackgroundWorker bgw_getUpdateInfo = new BackgroundWorker();
            bgw_getUpdateInfo.DoWork -= new DoWorkEventHandler(DoCheckUpdate);
            bgw_getUpdateInfo.DoWork += new DoWorkEventHandler(DoCheckUpdate);
            bgw_getUpdateInfo.WorkerSupportsCancellation = true;
            bgw_getUpdateInfo.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. The first-contact greeting is sent once and retried on later
        /// runs until it succeeds. The date is stored before the query, so a failed query is not
        /// retried the same day. When a newer build exists, the question box appears from this
        /// thread and Yes opens the download page; nothing is shown when the build is current.
        /// </summary>
        private void DoCheckUpdate(object sender, DoWorkEventArgs e)
        {
            if (Reg.SettingValue_GET("FirstContact", "True") == "True")
            {
                if (this.OnFirstContact())
                {
                    Reg.SettingValue_SET("FirstContact", "False");
                }
            }

            // only check once a day.
            string strToday = DateTime.Now.ToString("yyyy_MM_dd", DateTimeFormatInfo.InvariantInfo);
            Reg.SettingValue_SET("UpdateDate", strToday);

            String url = "";
            String newVersion = "";

            string infoUrl = "http://updates.example/dtf/update/app_update_info.php?mn=YOUR_APP_ID";
            String title = "";
            String msg;
            string notesKor = null, notesEng = null, date = null, extra = null;
            if (MyUpdate.IsUpdateAvailable2(Application.ProductName, infoUrl,
                BuildInfo.buildNo, ref newVersion, ref url, 
                ref notesKor, ref notesEng, ref date, ref extra))
            {
                title = "업데이트 가능";
                msg = "새로운 버전이 나왔습니다. 다운 받을까요?\n\n - 현재버전: {0}\n - 신규버전: {1}\n\n[수정사항]\n{2}";
                msg = String.Format(msg, BuildInfo.getVersion2(), newVersion, notesKor);
                if (!DreamyUtils.Str.IsKoreanSystem())
                {
                    title = "New version available";
                    msg = "There is a new version of this application available, click YES to update.\n\n - Current: {0}\n - Latest: {1}\n\n[New Features]\n{2}";
                    msg = String.Format(msg, BuildInfo.getVersion2(), newVersion, notesEng);
                }
                if (DialogResult.Yes == MessageBox.Show(msg, title, MessageBoxButtons.YesNo))
                {
                    INet.visitHomepage(url);
                }
            }
        }

        /// <summary>
        /// Succeeds only with an internet connection, so an offline start leaves FirstContact at
        /// "True" and the greeting is tried again next time.
        /// </summary>
        private bool OnFirstContact()
        {
            // return true if success

            if (INet.IsConnectedToInternet())
            {
                Program.SayHello_Mail();
                Program.SayHello_Web();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the About dialog modally on the first start of a new build and always reports
        /// success, so the new build number is stored at once.
        /// </summary>
        private bool OnFirstUpdate()
        {
            // return true if success
            this.aboutToolStripMenuItem_Click(null, null);
            return true;
        }

        /// <summary>
        /// Always succeeds, so the FirstUpdate flag is cleared on the first close after an update.
        /// </summary>
        private bool OnFirstUpdateExit()
        {
            // return true if success
            return true;
        }

        /// <summary>
        /// The MDI child activation puts a log viewer's file path here.
        /// </summary>
        public string StatusText
        {
            get { return this.tslStatus.Text; }
            set { this.tslStatus.Text = value; }
        }

        /// <summary>
        /// Write-only: 0 hides the bar, 1 shows it, and other values only move it. A value outside
        /// the bar's range, 0 to 100 by default, makes ToolStripProgressBar throw.
        /// </summary>
        public int StatusProgressValue
        {
            set { 
                this.tspbProgress.Value = value;
                if (value == 0)
                {
                    tspbProgress.Visible = false;
                }
                if (value == 1)
                {
                    tspbProgress.Visible = true;
                }
            }
        }

        /// <summary>
        /// The setter discards its value, so the debug label keeps the text it already has.
        /// </summary>
        public string StatusDebug
        {
            get { return this.tslDebug.Text; }
            set { ; }
        }

        /// <summary>
        /// true hides the console panel and false shows it; activating a log viewer passes true.
        /// </summary>
        public void showSimpleView(bool bEnable)
        {
            panelLower.Visible = !bEnable;
        }

        /// <summary>
        /// Full screen hides the whole tool strip area and switches to a tool-window border;
        /// FullScreenMode reads that border style back, so it is true only while this method has
        /// set SizableToolWindow.
        /// </summary>
        public void showFullScreen(bool bEnable)
        {
            if (bEnable)
            {
                toolStripContainer1.Visible = false;
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
            }
            else
            {
                toolStripContainer1.Visible = true;
                FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        public Boolean FullScreenMode
        {
            get { return FormBorderStyle == FormBorderStyle.SizableToolWindow; }
        }

        /// <summary>
        /// Fetched lazily from a public address-echo service on the first read and cached. When
        /// offline or after a failed request it returns the empty string and tries again on the
        /// next read, and each request blocks the calling thread.
        /// </summary>
        public String externalIP
        {
            get
            {
                if (_externalIP == "" && INet.IsConnectedToInternet())
                {
                    try
                    {
                        _externalIP = new WebClient().DownloadString("http://bot.whatismyipaddress.com");
                    }
                    catch (Exception)
                    {
                        _externalIP = "";
                    }
                }
                return _externalIP;
            }
        }
    }
}
