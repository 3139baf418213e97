using FenmeTec;

namespace Lorleno
{
    partial class BnLogPussForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BnLogPussForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tscbLogType = new System.Windows.Forms.ToolStripComboBox();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.tsbPause = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbTail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbRecentFiles = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbFileCombine = new System.Windows.Forms.ToolStripButton();
            this.tsbFileOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsbRefilter = new System.Windows.Forms.ToolStripButton();
            this.tsbLogCrop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToggleBmark = new System.Windows.Forms.ToolStripButton();
            this.tsbBmarkPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbBmarkNext = new System.Windows.Forms.ToolStripButton();
            this.tsbAround = new System.Windows.Forms.ToolStripButton();
            this.tsbShowGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGoto = new System.Windows.Forms.ToolStripButton();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSearchPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbSearchNext = new System.Windows.Forms.ToolStripButton();
            this.tsbTimeSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbSetFontType = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbEncoding = new System.Windows.Forms.ToolStripComboBox();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.splitCont = new System.Windows.Forms.SplitContainer();
            this.lvBreakList = new System.Windows.Forms.ListView();
            this.chBlLine = new System.Windows.Forms.ColumnHeader();
            this.chBlMemo = new System.Windows.Forms.ColumnHeader();
            this.chBlMsg = new System.Windows.Forms.ColumnHeader();
            this.cmenuBreakList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuBreakListRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBreakListRemoveAllBMark = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBreakListRemoveAllMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.ilMemoImage = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClearFilterWord = new System.Windows.Forms.Button();
            this.checkWordCase = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbWordHide = new ComboBoxEx();
            this.tbWordShow = new ComboBoxEx();
            this.checkPriF = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnClearHilight = new System.Windows.Forms.Button();
            this.checkHilightCase = new System.Windows.Forms.CheckBox();
            this.lbHilight4 = new System.Windows.Forms.Label();
            this.lbHilight2 = new System.Windows.Forms.Label();
            this.lbHilight3 = new System.Windows.Forms.Label();
            this.lbHilight1 = new System.Windows.Forms.Label();
            this.tbHlight4 = new ComboBoxEx();
            this.tbHlight3 = new ComboBoxEx();
            this.tbHlight2 = new ComboBoxEx();
            this.tbHlight1 = new ComboBoxEx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbHeadMemo = new System.Windows.Forms.CheckBox();
            this.cbHeadTid = new System.Windows.Forms.CheckBox();
            this.cbHeadTime = new System.Windows.Forms.CheckBox();
            this.cbHeadDate = new System.Windows.Forms.CheckBox();
            this.cbHeadId = new System.Windows.Forms.CheckBox();
            this.checkPriAll = new System.Windows.Forms.CheckBox();
            this.checkPriE = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkPriW = new System.Windows.Forms.CheckBox();
            this.checkPriI = new System.Windows.Forms.CheckBox();
            this.checkPriD = new System.Windows.Forms.CheckBox();
            this.checkPriV = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnClearFilterTid = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbTidHide = new System.Windows.Forms.TextBox();
            this.tbTidShow = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClearFilterPid = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPidHide = new System.Windows.Forms.TextBox();
            this.tbPidShow = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClearFilterTag = new System.Windows.Forms.Button();
            this.checkTagCase = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbTagHide = new ComboBoxEx();
            this.tbTagShow = new ComboBoxEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkShowBookmarks = new System.Windows.Forms.CheckBox();
            this.pnGummyHair = new DoubleBufferedPanel();
            this.lvList = new ListViewEx();
            this.chMemo = new System.Windows.Forms.ColumnHeader();
            this.chId = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.chPriority = new System.Windows.Forms.ColumnHeader();
            this.chPid = new System.Windows.Forms.ColumnHeader();
            this.chTid = new System.Windows.Forms.ColumnHeader();
            this.chTag = new System.Windows.Forms.ColumnHeader();
            this.chMsg = new System.Windows.Forms.ColumnHeader();
            this.cmenuListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuLvListCopyLines = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLvListCopyColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLvListAddFilterShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLvListAddFilterHide = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLower = new System.Windows.Forms.Panel();
            this.tbDetail = new System.Windows.Forms.TextBox();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.timerFilter = new System.Windows.Forms.Timer(this.components);
            this.ilLog = new System.Windows.Forms.ImageList(this.components);
            this.timerDoFilter = new System.Windows.Forms.Timer(this.components);
            this.timerHairScroll = new System.Windows.Forms.Timer(this.components);
            this.bgwAdb = new System.ComponentModel.BackgroundWorker();
            this.timerReadLog = new System.Windows.Forms.Timer(this.components);
            this.timerSaveMru = new System.Windows.Forms.Timer(this.components);
            this.colorDlg = new System.Windows.Forms.ColorDialog();
            this.bgwReader = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.panelUpper.SuspendLayout();
            this.splitCont.Panel1.SuspendLayout();
            this.splitCont.Panel2.SuspendLayout();
            this.splitCont.SuspendLayout();
            this.cmenuBreakList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmenuListView.SuspendLayout();
            this.panelLower.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFullScreen,
            this.toolStripSeparator4,
            this.toolStripLabel3,
            this.tscbLogType,
            this.tsbStart,
            this.tsbPause,
            this.tsbStop,
            this.tsbClear,
            this.tsbTail,
            this.toolStripSeparator2,
            this.tsddbRecentFiles,
            this.tsbFileCombine,
            this.tsbFileOpen,
            this.tsbSaveAs,
            this.tsbRefilter,
            this.tsbLogCrop,
            this.toolStripSeparator3,
            this.tsbToggleBmark,
            this.tsbBmarkPrev,
            this.tsbBmarkNext,
            this.tsbAround,
            this.tsbShowGrid,
            this.toolStripSeparator5,
            this.tsbGoto,
            this.tsbSearch,
            this.tsbSearchPrev,
            this.tsbSearchNext,
            this.tsbTimeSync,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.tsbSetFontType,
            this.toolStripLabel1,
            this.tscbEncoding});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1280, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.CheckOnClick = true;
            this.tsbFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFullScreen.Image = ((System.Drawing.Image)(resources.GetObject("tsbFullScreen.Image")));
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(63, 22);
            this.tsbFullScreen.Text = "전체 화면";
            this.tsbFullScreen.ToolTipText = "전체화면 보기(F11)";
            this.tsbFullScreen.CheckedChanged += new System.EventHandler(this.tsbFullScreen_CheckedChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel3.Text = "Type :";
            // 
            // tscbLogType
            // 
            this.tscbLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbLogType.DropDownWidth = 200;
            this.tscbLogType.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tscbLogType.Items.AddRange(new object[] {
            "MAIN+SYSTEM",
            "MAIN",
            "SYSTEM",
            "KMSG(Kernel)",
            "EVENT",
            "RADIO",
            "MAIN+SYSTEM+RADIO+EVENT",
            "QSEE_LOG",
            "User_Defined"});
            this.tscbLogType.Name = "tscbLogType";
            this.tscbLogType.Size = new System.Drawing.Size(110, 25);
            this.tscbLogType.ToolTipText = "Capture할 Log 종류를 선택하세요";
            this.tscbLogType.SelectedIndexChanged += new System.EventHandler(this.tscbLogType_SelectedIndexChanged);
            // 
            // tsbStart
            // 
            this.tsbStart.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbStart.Image = global::Lorleno.Properties.Resources.start;
            this.tsbStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Size = new System.Drawing.Size(64, 22);
            this.tsbStart.Text = "START";
            this.tsbStart.ToolTipText = "Logcat Start";
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // tsbPause
            // 
            this.tsbPause.Enabled = false;
            this.tsbPause.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbPause.Image = global::Lorleno.Properties.Resources.Pause;
            this.tsbPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPause.Name = "tsbPause";
            this.tsbPause.Size = new System.Drawing.Size(64, 22);
            this.tsbPause.Text = "PAUSE";
            this.tsbPause.Click += new System.EventHandler(this.tsbPause_Click);
            // 
            // tsbStop
            // 
            this.tsbStop.Enabled = false;
            this.tsbStop.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbStop.Image = global::Lorleno.Properties.Resources.stop;
            this.tsbStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Size = new System.Drawing.Size(57, 22);
            this.tsbStop.Text = "STOP";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Enabled = false;
            this.tsbClear.Image = global::Lorleno.Properties.Resources.trash2_16;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(54, 22);
            this.tsbClear.Text = "Clear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbTail
            // 
            this.tsbTail.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.tsbTail.Image = global::Lorleno.Properties.Resources.footprint_24;
            this.tsbTail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTail.Name = "tsbTail";
            this.tsbTail.Size = new System.Drawing.Size(52, 22);
            this.tsbTail.Text = "TAIL";
            this.tsbTail.ToolTipText = "Trace file change";
            this.tsbTail.Click += new System.EventHandler(this.tsbTail_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbRecentFiles
            // 
            this.tsddbRecentFiles.Image = global::Lorleno.Properties.Resources.file_recent;
            this.tsddbRecentFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbRecentFiles.Name = "tsddbRecentFiles";
            this.tsddbRecentFiles.Size = new System.Drawing.Size(84, 22);
            this.tsddbRecentFiles.Text = "최근파일";
            this.tsddbRecentFiles.ToolTipText = "최근에 사용한 파일";
            // 
            // tsbFileCombine
            // 
            this.tsbFileCombine.Image = global::Lorleno.Properties.Resources.file_open_plus_16;
            this.tsbFileCombine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileCombine.Name = "tsbFileCombine";
            this.tsbFileCombine.Size = new System.Drawing.Size(75, 22);
            this.tsbFileCombine.Text = "합쳐보기";
            this.tsbFileCombine.ToolTipText = "로그파일 열기";
            this.tsbFileCombine.Click += new System.EventHandler(this.tsbFileCombine_Click);
            // 
            // tsbFileOpen
            // 
            this.tsbFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFileOpen.Image = global::Lorleno.Properties.Resources.file_open;
            this.tsbFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFileOpen.Name = "tsbFileOpen";
            this.tsbFileOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbFileOpen.Text = "Open Log File";
            this.tsbFileOpen.ToolTipText = "로그파일 열기";
            this.tsbFileOpen.Click += new System.EventHandler(this.tsbFileOpen_Click);
            // 
            // tsbSaveAs
            // 
            this.tsbSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveAs.Image = global::Lorleno.Properties.Resources.save;
            this.tsbSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAs.Name = "tsbSaveAs";
            this.tsbSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveAs.Text = "Save Log File As..";
            this.tsbSaveAs.ToolTipText = "Save Log File As.. (Ctrl+S)";
            this.tsbSaveAs.Click += new System.EventHandler(this.tsbSaveAs_Click);
            // 
            // tsbRefilter
            // 
            this.tsbRefilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefilter.Image = global::Lorleno.Properties.Resources.PropRefresh;
            this.tsbRefilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefilter.Name = "tsbRefilter";
            this.tsbRefilter.Size = new System.Drawing.Size(23, 22);
            this.tsbRefilter.Text = "Refilter";
            this.tsbRefilter.ToolTipText = "새로고침";
            this.tsbRefilter.Click += new System.EventHandler(this.tsbRefilter_Click);
            // 
            // tsbLogCrop
            // 
            this.tsbLogCrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLogCrop.Image = global::Lorleno.Properties.Resources.crop;
            this.tsbLogCrop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLogCrop.Name = "tsbLogCrop";
            this.tsbLogCrop.Size = new System.Drawing.Size(23, 22);
            this.tsbLogCrop.Text = "Crop";
            this.tsbLogCrop.ToolTipText = "로그파일을 원하는 부분만 잘라냅니다.";
            this.tsbLogCrop.Click += new System.EventHandler(this.tsbLogCrop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbToggleBmark
            // 
            this.tsbToggleBmark.Image = global::Lorleno.Properties.Resources.PropEdit;
            this.tsbToggleBmark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToggleBmark.Name = "tsbToggleBmark";
            this.tsbToggleBmark.Size = new System.Drawing.Size(54, 22);
            this.tsbToggleBmark.Text = "Mark";
            this.tsbToggleBmark.ToolTipText = "Bookmark (Ctrl+F2)";
            this.tsbToggleBmark.Click += new System.EventHandler(this.tsbToggleBmark_Click);
            // 
            // tsbBmarkPrev
            // 
            this.tsbBmarkPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBmarkPrev.Image = global::Lorleno.Properties.Resources.arr_left;
            this.tsbBmarkPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBmarkPrev.Name = "tsbBmarkPrev";
            this.tsbBmarkPrev.Size = new System.Drawing.Size(23, 22);
            this.tsbBmarkPrev.Text = "Prev bookmark";
            this.tsbBmarkPrev.ToolTipText = "이전 북마크로(F3)";
            this.tsbBmarkPrev.Click += new System.EventHandler(this.tsbBmarkPrev_Click);
            // 
            // tsbBmarkNext
            // 
            this.tsbBmarkNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBmarkNext.Image = global::Lorleno.Properties.Resources.arr_right;
            this.tsbBmarkNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBmarkNext.Name = "tsbBmarkNext";
            this.tsbBmarkNext.Size = new System.Drawing.Size(23, 22);
            this.tsbBmarkNext.Text = "Next Bookmark";
            this.tsbBmarkNext.ToolTipText = "다음 북마크로(F4)";
            this.tsbBmarkNext.Click += new System.EventHandler(this.tsbBmarkNext_Click);
            // 
            // tsbAround
            // 
            this.tsbAround.CheckOnClick = true;
            this.tsbAround.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAround.Image = global::Lorleno.Properties.Resources.around1;
            this.tsbAround.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAround.Name = "tsbAround";
            this.tsbAround.Size = new System.Drawing.Size(23, 22);
            this.tsbAround.Text = "See around";
            this.tsbAround.ToolTipText = "검색결과 주변 보기";
            this.tsbAround.Visible = false;
            this.tsbAround.Click += new System.EventHandler(this.tsbAround_Click);
            // 
            // tsbShowGrid
            // 
            this.tsbShowGrid.CheckOnClick = true;
            this.tsbShowGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbShowGrid.Image = global::Lorleno.Properties.Resources.grid;
            this.tsbShowGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowGrid.Name = "tsbShowGrid";
            this.tsbShowGrid.Size = new System.Drawing.Size(23, 22);
            this.tsbShowGrid.Text = "toolStripButton1";
            this.tsbShowGrid.ToolTipText = "격자 보이기";
            this.tsbShowGrid.CheckStateChanged += new System.EventHandler(this.tsbShowGrid_CheckStateChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbGoto
            // 
            this.tsbGoto.Image = global::Lorleno.Properties.Resources.seek;
            this.tsbGoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGoto.Name = "tsbGoto";
            this.tsbGoto.Size = new System.Drawing.Size(44, 22);
            this.tsbGoto.Text = "GO";
            this.tsbGoto.ToolTipText = "GO (Ctrl+G)";
            this.tsbGoto.Click += new System.EventHandler(this.tsbGoto_Click);
            // 
            // tsbSearch
            // 
            this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearch.Image = global::Lorleno.Properties.Resources.search;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(23, 22);
            this.tsbSearch.Text = "찾기";
            this.tsbSearch.ToolTipText = "Search(Ctrl+F)";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbSearchPrev
            // 
            this.tsbSearchPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearchPrev.Image = global::Lorleno.Properties.Resources.search_prev;
            this.tsbSearchPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchPrev.Name = "tsbSearchPrev";
            this.tsbSearchPrev.Size = new System.Drawing.Size(23, 22);
            this.tsbSearchPrev.Text = "Search Prev";
            this.tsbSearchPrev.ToolTipText = "Search Prev(F5)";
            this.tsbSearchPrev.Click += new System.EventHandler(this.tsbSearchPrev_Click);
            // 
            // tsbSearchNext
            // 
            this.tsbSearchNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearchNext.Image = global::Lorleno.Properties.Resources.search_next;
            this.tsbSearchNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchNext.Name = "tsbSearchNext";
            this.tsbSearchNext.Size = new System.Drawing.Size(23, 22);
            this.tsbSearchNext.Text = "Search Next";
            this.tsbSearchNext.ToolTipText = "Search Next(F6)";
            this.tsbSearchNext.Click += new System.EventHandler(this.tsbSearchNext_Click);
            // 
            // tsbTimeSync
            // 
            this.tsbTimeSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTimeSync.Image = global::Lorleno.Properties.Resources.clock;
            this.tsbTimeSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTimeSync.Name = "tsbTimeSync";
            this.tsbTimeSync.Size = new System.Drawing.Size(23, 22);
            this.tsbTimeSync.Text = "시간보정";
            this.tsbTimeSync.Click += new System.EventHandler(this.tsbTimeSync_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(34, 22);
            this.toolStripLabel2.Text = "Font:";
            // 
            // tsbSetFontType
            // 
            this.tsbSetFontType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetFontType.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetFontType.Image")));
            this.tsbSetFontType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetFontType.Name = "tsbSetFontType";
            this.tsbSetFontType.Size = new System.Drawing.Size(60, 22);
            this.tsbSetFontType.Text = "굴림, 8pt";
            this.tsbSetFontType.ToolTipText = "글꼴 설정";
            this.tsbSetFontType.Click += new System.EventHandler(this.tsbSetFontType_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(24, 22);
            this.toolStripLabel1.Text = " E :";
            this.toolStripLabel1.ToolTipText = "한글 인코딩 설정";
            // 
            // tscbEncoding
            // 
            this.tscbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbEncoding.DropDownWidth = 120;
            this.tscbEncoding.Items.AddRange(new object[] {
            "Default",
            "UTF-8",
            "UTF-16",
            "UTF-16(Big-Endian)",
            "UTF-32",
            "ASCII"});
            this.tscbEncoding.Name = "tscbEncoding";
            this.tscbEncoding.Size = new System.Drawing.Size(75, 25);
            this.tscbEncoding.ToolTipText = "한글을 위한 로그파일의 Encoding을 설정합니다.";
            this.tscbEncoding.SelectedIndexChanged += new System.EventHandler(this.tscbEncoding_SelectedIndexChanged);
            // 
            // panelUpper
            // 
            this.panelUpper.Controls.Add(this.splitCont);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 25);
            this.panelUpper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(1280, 89);
            this.panelUpper.TabIndex = 3;
            // 
            // splitCont
            // 
            this.splitCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont.Location = new System.Drawing.Point(0, 0);
            this.splitCont.Name = "splitCont";
            // 
            // splitCont.Panel1
            // 
            this.splitCont.Panel1.Controls.Add(this.lvBreakList);
            // 
            // splitCont.Panel2
            // 
            this.splitCont.Panel2.Controls.Add(this.groupBox1);
            this.splitCont.Panel2.Controls.Add(this.checkPriF);
            this.splitCont.Panel2.Controls.Add(this.groupBox5);
            this.splitCont.Panel2.Controls.Add(this.groupBox4);
            this.splitCont.Panel2.Controls.Add(this.checkPriAll);
            this.splitCont.Panel2.Controls.Add(this.checkPriE);
            this.splitCont.Panel2.Controls.Add(this.label7);
            this.splitCont.Panel2.Controls.Add(this.checkPriW);
            this.splitCont.Panel2.Controls.Add(this.checkPriI);
            this.splitCont.Panel2.Controls.Add(this.checkPriD);
            this.splitCont.Panel2.Controls.Add(this.checkPriV);
            this.splitCont.Panel2.Controls.Add(this.groupBox6);
            this.splitCont.Panel2.Controls.Add(this.groupBox3);
            this.splitCont.Panel2.Controls.Add(this.groupBox2);
            this.splitCont.Size = new System.Drawing.Size(1280, 89);
            this.splitCont.SplitterDistance = 203;
            this.splitCont.TabIndex = 7;
            this.splitCont.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitCont_SplitterMoved);
            // 
            // lvBreakList
            // 
            this.lvBreakList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvBreakList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chBlLine,
            this.chBlMemo,
            this.chBlMsg});
            this.lvBreakList.ContextMenuStrip = this.cmenuBreakList;
            this.lvBreakList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBreakList.Font = new System.Drawing.Font("맑은 고딕", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvBreakList.FullRowSelect = true;
            this.lvBreakList.Location = new System.Drawing.Point(0, 0);
            this.lvBreakList.MultiSelect = false;
            this.lvBreakList.Name = "lvBreakList";
            this.lvBreakList.ShowItemToolTips = true;
            this.lvBreakList.Size = new System.Drawing.Size(203, 89);
            this.lvBreakList.SmallImageList = this.ilMemoImage;
            this.lvBreakList.TabIndex = 6;
            this.lvBreakList.UseCompatibleStateImageBehavior = false;
            this.lvBreakList.View = System.Windows.Forms.View.Details;
            this.lvBreakList.Resize += new System.EventHandler(this.lvBreakList_Resize);
            this.lvBreakList.SelectedIndexChanged += new System.EventHandler(this.lvBreakList_SelectedIndexChanged);
            this.lvBreakList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvBreakList_ColumnClick);
            // 
            // chBlLine
            // 
            this.chBlLine.Text = "Line";
            // 
            // chBlMemo
            // 
            this.chBlMemo.Text = "Memo";
            // 
            // chBlMsg
            // 
            this.chBlMsg.Text = "Msg";
            // 
            // cmenuBreakList
            // 
            this.cmenuBreakList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBreakListRemove,
            this.menuBreakListRemoveAllBMark,
            this.menuBreakListRemoveAllMemo});
            this.cmenuBreakList.Name = "cmBreakList";
            this.cmenuBreakList.Size = new System.Drawing.Size(199, 70);
            // 
            // menuBreakListRemove
            // 
            this.menuBreakListRemove.Name = "menuBreakListRemove";
            this.menuBreakListRemove.Size = new System.Drawing.Size(198, 22);
            this.menuBreakListRemove.Text = "Delete";
            this.menuBreakListRemove.Click += new System.EventHandler(this.menuBreakListRemove_Click);
            // 
            // menuBreakListRemoveAllBMark
            // 
            this.menuBreakListRemoveAllBMark.Name = "menuBreakListRemoveAllBMark";
            this.menuBreakListRemoveAllBMark.Size = new System.Drawing.Size(198, 22);
            this.menuBreakListRemoveAllBMark.Text = "Remove All Bookmarks";
            this.menuBreakListRemoveAllBMark.Click += new System.EventHandler(this.menuBreakListRemoveAllBMark_Click);
            // 
            // menuBreakListRemoveAllMemo
            // 
            this.menuBreakListRemoveAllMemo.Name = "menuBreakListRemoveAllMemo";
            this.menuBreakListRemoveAllMemo.Size = new System.Drawing.Size(198, 22);
            this.menuBreakListRemoveAllMemo.Text = "Remove All Memo";
            this.menuBreakListRemoveAllMemo.Click += new System.EventHandler(this.menuBreakListRemoveAllMemo_Click);
            // 
            // ilMemoImage
            // 
            this.ilMemoImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMemoImage.ImageStream")));
            this.ilMemoImage.TransparentColor = System.Drawing.Color.Transparent;
            this.ilMemoImage.Images.SetKeyName(0, "bl_memo.png");
            this.ilMemoImage.Images.SetKeyName(1, "bl_fav.png");
            this.ilMemoImage.Images.SetKeyName(2, "bl_memofav.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClearFilterWord);
            this.groupBox1.Controls.Add(this.checkWordCase);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbWordHide);
            this.groupBox1.Controls.Add(this.tbWordShow);
            this.groupBox1.Location = new System.Drawing.Point(267, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Word Filter       ";
            // 
            // btnClearFilterWord
            // 
            this.btnClearFilterWord.FlatAppearance.BorderSize = 0;
            this.btnClearFilterWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilterWord.Font = new System.Drawing.Font("맑은 고딕", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClearFilterWord.Image = global::Lorleno.Properties.Resources.x;
            this.btnClearFilterWord.Location = new System.Drawing.Point(72, 1);
            this.btnClearFilterWord.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearFilterWord.Name = "btnClearFilterWord";
            this.btnClearFilterWord.Size = new System.Drawing.Size(12, 12);
            this.btnClearFilterWord.TabIndex = 3;
            this.btnClearFilterWord.TabStop = false;
            this.tt.SetToolTip(this.btnClearFilterWord, "필터 설정 지우기");
            this.btnClearFilterWord.UseVisualStyleBackColor = true;
            this.btnClearFilterWord.Click += new System.EventHandler(this.btnClearFilterWord_Click);
            // 
            // checkWordCase
            // 
            this.checkWordCase.AutoSize = true;
            this.checkWordCase.Checked = true;
            this.checkWordCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkWordCase.Location = new System.Drawing.Point(90, -1);
            this.checkWordCase.Name = "checkWordCase";
            this.checkWordCase.Size = new System.Drawing.Size(74, 19);
            this.checkWordCase.TabIndex = 2;
            this.checkWordCase.Text = "대소문자";
            this.checkWordCase.UseVisualStyleBackColor = true;
            this.checkWordCase.CheckStateChanged += new System.EventHandler(this.checkWordCase_CheckStateChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Hide :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Show :";
            // 
            // tbWordHide
            // 
            this.tbWordHide.DropDownHeight = 250;
            this.tbWordHide.DropDownWidth = 500;
            this.tbWordHide.IntegralHeight = false;
            this.tbWordHide.Location = new System.Drawing.Point(52, 46);
            this.tbWordHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbWordHide.Name = "tbWordHide";
            this.tbWordHide.Size = new System.Drawing.Size(186, 23);
            this.tbWordHide.TabIndex = 1;
            this.tt.SetToolTip(this.tbWordHide, "OR('|')");
            this.tbWordHide.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // tbWordShow
            // 
            this.tbWordShow.DropDownHeight = 250;
            this.tbWordShow.DropDownWidth = 500;
            this.tbWordShow.IntegralHeight = false;
            this.tbWordShow.Location = new System.Drawing.Point(52, 18);
            this.tbWordShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbWordShow.Name = "tbWordShow";
            this.tbWordShow.Size = new System.Drawing.Size(186, 23);
            this.tbWordShow.TabIndex = 0;
            this.tt.SetToolTip(this.tbWordShow, "OR('|')");
            this.tbWordShow.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // checkPriF
            // 
            this.checkPriF.AutoSize = true;
            this.checkPriF.Checked = true;
            this.checkPriF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriF.ForeColor = System.Drawing.Color.Purple;
            this.checkPriF.Location = new System.Drawing.Point(238, 9);
            this.checkPriF.Name = "checkPriF";
            this.checkPriF.Size = new System.Drawing.Size(32, 19);
            this.checkPriF.TabIndex = 11;
            this.checkPriF.TabStop = false;
            this.checkPriF.Text = "F";
            this.tt.SetToolTip(this.checkPriF, "Fatal");
            this.checkPriF.UseVisualStyleBackColor = true;
            this.checkPriF.CheckedChanged += new System.EventHandler(this.checkPriority_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnClearHilight);
            this.groupBox5.Controls.Add(this.checkHilightCase);
            this.groupBox5.Controls.Add(this.lbHilight4);
            this.groupBox5.Controls.Add(this.lbHilight2);
            this.groupBox5.Controls.Add(this.lbHilight3);
            this.groupBox5.Controls.Add(this.lbHilight1);
            this.groupBox5.Controls.Add(this.tbHlight4);
            this.groupBox5.Controls.Add(this.tbHlight3);
            this.groupBox5.Controls.Add(this.tbHlight2);
            this.groupBox5.Controls.Add(this.tbHlight1);
            this.groupBox5.Location = new System.Drawing.Point(943, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 76);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Highlight     ";
            // 
            // btnClearHilight
            // 
            this.btnClearHilight.FlatAppearance.BorderSize = 0;
            this.btnClearHilight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearHilight.Font = new System.Drawing.Font("맑은 고딕", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClearHilight.Image = global::Lorleno.Properties.Resources.x;
            this.btnClearHilight.Location = new System.Drawing.Point(65, 1);
            this.btnClearHilight.Name = "btnClearHilight";
            this.btnClearHilight.Size = new System.Drawing.Size(12, 12);
            this.btnClearHilight.TabIndex = 3;
            this.btnClearHilight.TabStop = false;
            this.tt.SetToolTip(this.btnClearHilight, "하이라이트 검색어 지우기");
            this.btnClearHilight.UseVisualStyleBackColor = true;
            this.btnClearHilight.Click += new System.EventHandler(this.btnClearHilight_Click);
            // 
            // checkHilightCase
            // 
            this.checkHilightCase.AutoSize = true;
            this.checkHilightCase.Checked = true;
            this.checkHilightCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkHilightCase.Location = new System.Drawing.Point(83, -1);
            this.checkHilightCase.Name = "checkHilightCase";
            this.checkHilightCase.Size = new System.Drawing.Size(74, 19);
            this.checkHilightCase.TabIndex = 4;
            this.checkHilightCase.Text = "대소문자";
            this.checkHilightCase.UseVisualStyleBackColor = true;
            this.checkHilightCase.CheckedChanged += new System.EventHandler(this.checkHilightCase_CheckedChanged);
            // 
            // lbHilight4
            // 
            this.lbHilight4.AutoSize = true;
            this.lbHilight4.BackColor = System.Drawing.Color.Black;
            this.lbHilight4.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbHilight4.ForeColor = System.Drawing.Color.White;
            this.lbHilight4.Location = new System.Drawing.Point(119, 48);
            this.lbHilight4.Name = "lbHilight4";
            this.lbHilight4.Size = new System.Drawing.Size(23, 15);
            this.lbHilight4.TabIndex = 1;
            this.lbHilight4.Text = "H4";
            this.lbHilight4.Click += new System.EventHandler(this.lbHilight_Click);
            // 
            // lbHilight2
            // 
            this.lbHilight2.AutoSize = true;
            this.lbHilight2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lbHilight2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbHilight2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbHilight2.Location = new System.Drawing.Point(10, 48);
            this.lbHilight2.Name = "lbHilight2";
            this.lbHilight2.Size = new System.Drawing.Size(23, 15);
            this.lbHilight2.TabIndex = 1;
            this.lbHilight2.Text = "H2";
            this.lbHilight2.Click += new System.EventHandler(this.lbHilight_Click);
            // 
            // lbHilight3
            // 
            this.lbHilight3.AutoSize = true;
            this.lbHilight3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lbHilight3.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbHilight3.ForeColor = System.Drawing.Color.Maroon;
            this.lbHilight3.Location = new System.Drawing.Point(119, 21);
            this.lbHilight3.Name = "lbHilight3";
            this.lbHilight3.Size = new System.Drawing.Size(23, 15);
            this.lbHilight3.TabIndex = 1;
            this.lbHilight3.Text = "H3";
            this.lbHilight3.Click += new System.EventHandler(this.lbHilight_Click);
            // 
            // lbHilight1
            // 
            this.lbHilight1.AutoSize = true;
            this.lbHilight1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lbHilight1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbHilight1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbHilight1.Location = new System.Drawing.Point(10, 21);
            this.lbHilight1.Name = "lbHilight1";
            this.lbHilight1.Size = new System.Drawing.Size(23, 15);
            this.lbHilight1.TabIndex = 1;
            this.lbHilight1.Text = "H1";
            this.lbHilight1.Click += new System.EventHandler(this.lbHilight_Click);
            // 
            // tbHlight4
            // 
            this.tbHlight4.DropDownHeight = 250;
            this.tbHlight4.DropDownWidth = 300;
            this.tbHlight4.IntegralHeight = false;
            this.tbHlight4.Location = new System.Drawing.Point(147, 46);
            this.tbHlight4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbHlight4.Name = "tbHlight4";
            this.tbHlight4.Size = new System.Drawing.Size(74, 23);
            this.tbHlight4.TabIndex = 3;
            this.tt.SetToolTip(this.tbHlight4, "OR('|')연산");
            this.tbHlight4.TextChanged += new System.EventHandler(this.tbHlight_TextChanged);
            // 
            // tbHlight3
            // 
            this.tbHlight3.DropDownHeight = 250;
            this.tbHlight3.DropDownWidth = 300;
            this.tbHlight3.IntegralHeight = false;
            this.tbHlight3.Location = new System.Drawing.Point(147, 18);
            this.tbHlight3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbHlight3.Name = "tbHlight3";
            this.tbHlight3.Size = new System.Drawing.Size(74, 23);
            this.tbHlight3.TabIndex = 2;
            this.tt.SetToolTip(this.tbHlight3, "OR('|')연산");
            this.tbHlight3.TextChanged += new System.EventHandler(this.tbHlight_TextChanged);
            // 
            // tbHlight2
            // 
            this.tbHlight2.DropDownHeight = 250;
            this.tbHlight2.DropDownWidth = 300;
            this.tbHlight2.IntegralHeight = false;
            this.tbHlight2.Location = new System.Drawing.Point(38, 46);
            this.tbHlight2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbHlight2.Name = "tbHlight2";
            this.tbHlight2.Size = new System.Drawing.Size(74, 23);
            this.tbHlight2.TabIndex = 1;
            this.tt.SetToolTip(this.tbHlight2, "OR('|')");
            this.tbHlight2.TextChanged += new System.EventHandler(this.tbHlight_TextChanged);
            // 
            // tbHlight1
            // 
            this.tbHlight1.DropDownHeight = 250;
            this.tbHlight1.DropDownWidth = 300;
            this.tbHlight1.IntegralHeight = false;
            this.tbHlight1.Location = new System.Drawing.Point(38, 18);
            this.tbHlight1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbHlight1.Name = "tbHlight1";
            this.tbHlight1.Size = new System.Drawing.Size(74, 23);
            this.tbHlight1.TabIndex = 0;
            this.tt.SetToolTip(this.tbHlight1, "OR('|')");
            this.tbHlight1.TextChanged += new System.EventHandler(this.tbHlight_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbHeadMemo);
            this.groupBox4.Controls.Add(this.cbHeadTid);
            this.groupBox4.Controls.Add(this.cbHeadTime);
            this.groupBox4.Controls.Add(this.cbHeadDate);
            this.groupBox4.Controls.Add(this.cbHeadId);
            this.groupBox4.Location = new System.Drawing.Point(8, 39);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(252, 39);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Show columns";
            this.tt.SetToolTip(this.groupBox4, "컬럼 표시 여부를 설정합니다.");
            // 
            // cbHeadMemo
            // 
            this.cbHeadMemo.AutoSize = true;
            this.cbHeadMemo.Checked = true;
            this.cbHeadMemo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeadMemo.Location = new System.Drawing.Point(190, 17);
            this.cbHeadMemo.Name = "cbHeadMemo";
            this.cbHeadMemo.Size = new System.Drawing.Size(61, 19);
            this.cbHeadMemo.TabIndex = 4;
            this.cbHeadMemo.TabStop = false;
            this.cbHeadMemo.Text = "Memo";
            this.cbHeadMemo.UseVisualStyleBackColor = true;
            this.cbHeadMemo.CheckedChanged += new System.EventHandler(this.cbShowHeader_CheckedChanged);
            // 
            // cbHeadTid
            // 
            this.cbHeadTid.AutoSize = true;
            this.cbHeadTid.Checked = true;
            this.cbHeadTid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeadTid.Location = new System.Drawing.Point(150, 17);
            this.cbHeadTid.Name = "cbHeadTid";
            this.cbHeadTid.Size = new System.Drawing.Size(44, 19);
            this.cbHeadTid.TabIndex = 3;
            this.cbHeadTid.TabStop = false;
            this.cbHeadTid.Text = "TID";
            this.cbHeadTid.UseVisualStyleBackColor = true;
            this.cbHeadTid.CheckedChanged += new System.EventHandler(this.cbShowHeader_CheckedChanged);
            // 
            // cbHeadTime
            // 
            this.cbHeadTime.AutoSize = true;
            this.cbHeadTime.Checked = true;
            this.cbHeadTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeadTime.Location = new System.Drawing.Point(101, 17);
            this.cbHeadTime.Name = "cbHeadTime";
            this.cbHeadTime.Size = new System.Drawing.Size(52, 19);
            this.cbHeadTime.TabIndex = 2;
            this.cbHeadTime.TabStop = false;
            this.cbHeadTime.Text = "Time";
            this.cbHeadTime.UseVisualStyleBackColor = true;
            this.cbHeadTime.CheckedChanged += new System.EventHandler(this.cbShowHeader_CheckedChanged);
            // 
            // cbHeadDate
            // 
            this.cbHeadDate.AutoSize = true;
            this.cbHeadDate.Checked = true;
            this.cbHeadDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeadDate.Location = new System.Drawing.Point(52, 17);
            this.cbHeadDate.Name = "cbHeadDate";
            this.cbHeadDate.Size = new System.Drawing.Size(51, 19);
            this.cbHeadDate.TabIndex = 1;
            this.cbHeadDate.TabStop = false;
            this.cbHeadDate.Text = "Date";
            this.cbHeadDate.UseVisualStyleBackColor = true;
            this.cbHeadDate.CheckedChanged += new System.EventHandler(this.cbShowHeader_CheckedChanged);
            // 
            // cbHeadId
            // 
            this.cbHeadId.AutoSize = true;
            this.cbHeadId.Checked = true;
            this.cbHeadId.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeadId.Location = new System.Drawing.Point(6, 17);
            this.cbHeadId.Name = "cbHeadId";
            this.cbHeadId.Size = new System.Drawing.Size(48, 19);
            this.cbHeadId.TabIndex = 0;
            this.cbHeadId.TabStop = false;
            this.cbHeadId.Text = "Line";
            this.cbHeadId.UseVisualStyleBackColor = true;
            this.cbHeadId.CheckedChanged += new System.EventHandler(this.cbShowHeader_CheckedChanged);
            // 
            // checkPriAll
            // 
            this.checkPriAll.AutoSize = true;
            this.checkPriAll.Checked = true;
            this.checkPriAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriAll.Location = new System.Drawing.Point(50, 11);
            this.checkPriAll.Name = "checkPriAll";
            this.checkPriAll.Size = new System.Drawing.Size(15, 14);
            this.checkPriAll.TabIndex = 5;
            this.checkPriAll.TabStop = false;
            this.checkPriAll.UseVisualStyleBackColor = true;
            this.checkPriAll.Click += new System.EventHandler(this.cbPriAll_Click);
            // 
            // checkPriE
            // 
            this.checkPriE.AutoSize = true;
            this.checkPriE.Checked = true;
            this.checkPriE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriE.ForeColor = System.Drawing.Color.Red;
            this.checkPriE.Location = new System.Drawing.Point(206, 9);
            this.checkPriE.Name = "checkPriE";
            this.checkPriE.Size = new System.Drawing.Size(32, 19);
            this.checkPriE.TabIndex = 10;
            this.checkPriE.TabStop = false;
            this.checkPriE.Text = "E";
            this.tt.SetToolTip(this.checkPriE, "Error");
            this.checkPriE.UseVisualStyleBackColor = true;
            this.checkPriE.CheckedChanged += new System.EventHandler(this.checkPriority_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "Level :";
            // 
            // checkPriW
            // 
            this.checkPriW.AutoSize = true;
            this.checkPriW.Checked = true;
            this.checkPriW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriW.ForeColor = System.Drawing.Color.Firebrick;
            this.checkPriW.Location = new System.Drawing.Point(169, 9);
            this.checkPriW.Name = "checkPriW";
            this.checkPriW.Size = new System.Drawing.Size(37, 19);
            this.checkPriW.TabIndex = 9;
            this.checkPriW.TabStop = false;
            this.checkPriW.Text = "W";
            this.tt.SetToolTip(this.checkPriW, "Warn");
            this.checkPriW.UseVisualStyleBackColor = true;
            this.checkPriW.CheckedChanged += new System.EventHandler(this.checkPriority_CheckedChanged);
            // 
            // checkPriI
            // 
            this.checkPriI.AutoSize = true;
            this.checkPriI.Checked = true;
            this.checkPriI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriI.ForeColor = System.Drawing.Color.DarkGreen;
            this.checkPriI.Location = new System.Drawing.Point(140, 9);
            this.checkPriI.Name = "checkPriI";
            this.checkPriI.Size = new System.Drawing.Size(29, 19);
            this.checkPriI.TabIndex = 8;
            this.checkPriI.TabStop = false;
            this.checkPriI.Text = "I";
            this.tt.SetToolTip(this.checkPriI, "Info");
            this.checkPriI.UseVisualStyleBackColor = true;
            this.checkPriI.CheckedChanged += new System.EventHandler(this.checkPriority_CheckedChanged);
            // 
            // checkPriD
            // 
            this.checkPriD.AutoSize = true;
            this.checkPriD.Checked = true;
            this.checkPriD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriD.ForeColor = System.Drawing.Color.Blue;
            this.checkPriD.Location = new System.Drawing.Point(105, 9);
            this.checkPriD.Name = "checkPriD";
            this.checkPriD.Size = new System.Drawing.Size(35, 19);
            this.checkPriD.TabIndex = 7;
            this.checkPriD.TabStop = false;
            this.checkPriD.Text = "D";
            this.tt.SetToolTip(this.checkPriD, "Debug");
            this.checkPriD.UseVisualStyleBackColor = true;
            this.checkPriD.CheckedChanged += new System.EventHandler(this.checkPriority_CheckedChanged);
            // 
            // checkPriV
            // 
            this.checkPriV.AutoSize = true;
            this.checkPriV.Checked = true;
            this.checkPriV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPriV.ForeColor = System.Drawing.Color.Black;
            this.checkPriV.Location = new System.Drawing.Point(71, 9);
            this.checkPriV.Name = "checkPriV";
            this.checkPriV.Size = new System.Drawing.Size(34, 19);
            this.checkPriV.TabIndex = 6;
            this.checkPriV.TabStop = false;
            this.checkPriV.Text = "V";
            this.tt.SetToolTip(this.checkPriV, "Verbose");
            this.checkPriV.UseVisualStyleBackColor = true;
            this.checkPriV.CheckedChanged += new System.EventHandler(this.checkPriority_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnClearFilterTid);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.tbTidHide);
            this.groupBox6.Controls.Add(this.tbTidShow);
            this.groupBox6.Location = new System.Drawing.Point(828, 7);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(109, 76);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "TID Filter     ";
            // 
            // btnClearFilterTid
            // 
            this.btnClearFilterTid.FlatAppearance.BorderSize = 0;
            this.btnClearFilterTid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilterTid.Font = new System.Drawing.Font("맑은 고딕", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClearFilterTid.Image = global::Lorleno.Properties.Resources.x;
            this.btnClearFilterTid.Location = new System.Drawing.Point(62, 1);
            this.btnClearFilterTid.Name = "btnClearFilterTid";
            this.btnClearFilterTid.Size = new System.Drawing.Size(12, 12);
            this.btnClearFilterTid.TabIndex = 3;
            this.btnClearFilterTid.TabStop = false;
            this.tt.SetToolTip(this.btnClearFilterTid, "TID 설정 지우기");
            this.btnClearFilterTid.UseVisualStyleBackColor = true;
            this.btnClearFilterTid.Click += new System.EventHandler(this.btnClearFilterTid_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "Hide :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 15);
            this.label9.TabIndex = 1;
            this.label9.Text = "Show :";
            // 
            // tbTidHide
            // 
            this.tbTidHide.Location = new System.Drawing.Point(52, 46);
            this.tbTidHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTidHide.Name = "tbTidHide";
            this.tbTidHide.Size = new System.Drawing.Size(49, 23);
            this.tbTidHide.TabIndex = 1;
            this.tt.SetToolTip(this.tbTidHide, "OR('|')");
            this.tbTidHide.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // tbTidShow
            // 
            this.tbTidShow.Location = new System.Drawing.Point(52, 18);
            this.tbTidShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTidShow.Name = "tbTidShow";
            this.tbTidShow.Size = new System.Drawing.Size(49, 23);
            this.tbTidShow.TabIndex = 0;
            this.tt.SetToolTip(this.tbTidShow, "OR('|')");
            this.tbTidShow.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnClearFilterPid);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbPidHide);
            this.groupBox3.Controls.Add(this.tbPidShow);
            this.groupBox3.Location = new System.Drawing.Point(713, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(111, 76);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "PID Filter     ";
            // 
            // btnClearFilterPid
            // 
            this.btnClearFilterPid.FlatAppearance.BorderSize = 0;
            this.btnClearFilterPid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilterPid.Font = new System.Drawing.Font("맑은 고딕", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClearFilterPid.Image = global::Lorleno.Properties.Resources.x;
            this.btnClearFilterPid.Location = new System.Drawing.Point(62, 1);
            this.btnClearFilterPid.Name = "btnClearFilterPid";
            this.btnClearFilterPid.Size = new System.Drawing.Size(12, 12);
            this.btnClearFilterPid.TabIndex = 3;
            this.btnClearFilterPid.TabStop = false;
            this.tt.SetToolTip(this.btnClearFilterPid, "PID 설정 지우기");
            this.btnClearFilterPid.UseVisualStyleBackColor = true;
            this.btnClearFilterPid.Click += new System.EventHandler(this.btnClearFilterPid_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "Hide :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Show :";
            // 
            // tbPidHide
            // 
            this.tbPidHide.Location = new System.Drawing.Point(52, 46);
            this.tbPidHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPidHide.Name = "tbPidHide";
            this.tbPidHide.Size = new System.Drawing.Size(49, 23);
            this.tbPidHide.TabIndex = 1;
            this.tt.SetToolTip(this.tbPidHide, "OR('|')");
            this.tbPidHide.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // tbPidShow
            // 
            this.tbPidShow.Location = new System.Drawing.Point(52, 18);
            this.tbPidShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPidShow.Name = "tbPidShow";
            this.tbPidShow.Size = new System.Drawing.Size(49, 23);
            this.tbPidShow.TabIndex = 0;
            this.tt.SetToolTip(this.tbPidShow, "OR('|')");
            this.tbPidShow.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnClearFilterTag);
            this.groupBox2.Controls.Add(this.checkTagCase);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbTagHide);
            this.groupBox2.Controls.Add(this.tbTagShow);
            this.groupBox2.Location = new System.Drawing.Point(517, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(189, 76);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tag Filter       ";
            // 
            // btnClearFilterTag
            // 
            this.btnClearFilterTag.FlatAppearance.BorderSize = 0;
            this.btnClearFilterTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearFilterTag.Font = new System.Drawing.Font("맑은 고딕", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClearFilterTag.Image = global::Lorleno.Properties.Resources.x;
            this.btnClearFilterTag.Location = new System.Drawing.Point(62, 1);
            this.btnClearFilterTag.Name = "btnClearFilterTag";
            this.btnClearFilterTag.Size = new System.Drawing.Size(12, 12);
            this.btnClearFilterTag.TabIndex = 3;
            this.btnClearFilterTag.TabStop = false;
            this.tt.SetToolTip(this.btnClearFilterTag, "필터 설정 지우기");
            this.btnClearFilterTag.UseVisualStyleBackColor = true;
            this.btnClearFilterTag.Click += new System.EventHandler(this.btnClearFilterTag_Click);
            // 
            // checkTagCase
            // 
            this.checkTagCase.AutoSize = true;
            this.checkTagCase.Checked = true;
            this.checkTagCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTagCase.Location = new System.Drawing.Point(79, -1);
            this.checkTagCase.Name = "checkTagCase";
            this.checkTagCase.Size = new System.Drawing.Size(74, 19);
            this.checkTagCase.TabIndex = 2;
            this.checkTagCase.Text = "대소문자";
            this.checkTagCase.UseVisualStyleBackColor = true;
            this.checkTagCase.CheckedChanged += new System.EventHandler(this.checkTagCase_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "Hide :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "Show :";
            // 
            // tbTagHide
            // 
            this.tbTagHide.DropDownHeight = 250;
            this.tbTagHide.DropDownWidth = 500;
            this.tbTagHide.IntegralHeight = false;
            this.tbTagHide.Location = new System.Drawing.Point(52, 46);
            this.tbTagHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTagHide.Name = "tbTagHide";
            this.tbTagHide.Size = new System.Drawing.Size(127, 23);
            this.tbTagHide.TabIndex = 1;
            this.tt.SetToolTip(this.tbTagHide, "OR(\'|\'), \'*\' Wildcard. (\r\nex) *Service|Audio*");
            this.tbTagHide.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // tbTagShow
            // 
            this.tbTagShow.DropDownHeight = 250;
            this.tbTagShow.DropDownWidth = 500;
            this.tbTagShow.IntegralHeight = false;
            this.tbTagShow.Location = new System.Drawing.Point(52, 18);
            this.tbTagShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTagShow.Name = "tbTagShow";
            this.tbTagShow.Size = new System.Drawing.Size(127, 23);
            this.tbTagShow.TabIndex = 0;
            this.tt.SetToolTip(this.tbTagShow, "OR('|')");
            this.tbTagShow.TextChanged += new System.EventHandler(this.logPuss_FilterChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkShowBookmarks);
            this.panel2.Controls.Add(this.pnGummyHair);
            this.panel2.Controls.Add(this.lvList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 114);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1280, 582);
            this.panel2.TabIndex = 4;
            // 
            // checkShowBookmarks
            // 
            this.checkShowBookmarks.AutoSize = true;
            this.checkShowBookmarks.Location = new System.Drawing.Point(12, 6);
            this.checkShowBookmarks.Name = "checkShowBookmarks";
            this.checkShowBookmarks.Size = new System.Drawing.Size(15, 14);
            this.checkShowBookmarks.TabIndex = 4;
            this.tt.SetToolTip(this.checkShowBookmarks, "Bookmark, Memo만 보기");
            this.checkShowBookmarks.UseVisualStyleBackColor = true;
            this.checkShowBookmarks.CheckedChanged += new System.EventHandler(this.checkShowBookmarks_CheckedChanged);
            // 
            // pnGummyHair
            // 
            this.pnGummyHair.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnGummyHair.Location = new System.Drawing.Point(0, 25);
            this.pnGummyHair.Name = "pnGummyHair";
            this.pnGummyHair.Size = new System.Drawing.Size(35, 552);
            this.pnGummyHair.TabIndex = 3;
            this.pnGummyHair.Paint += new System.Windows.Forms.PaintEventHandler(this.pnGummyHair_Paint);
            this.pnGummyHair.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnGummyHair_MouseMove);
            this.pnGummyHair.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnGummyHair_MouseClick);
            this.pnGummyHair.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnGummyHair_MouseDown);
            this.pnGummyHair.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnGummyHair_MouseUp);
            // 
            // lvList
            // 
            this.lvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvList.AutoArrange = false;
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMemo,
            this.chId,
            this.chDate,
            this.chTime,
            this.chPriority,
            this.chPid,
            this.chTid,
            this.chTag,
            this.chMsg});
            this.lvList.ContextMenuStrip = this.cmenuListView;
            this.lvList.Font = new System.Drawing.Font("굴림", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lvList.FullRowSelect = true;
            this.lvList.HideSelection = false;
            this.lvList.LabelEdit = true;
            this.lvList.LabelWrap = false;
            this.lvList.Location = new System.Drawing.Point(35, 0);
            this.lvList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvList.Name = "lvList";
            this.lvList.OwnerDraw = true;
            this.lvList.ScrollPosition = 0;
            this.lvList.ShowGroups = false;
            this.lvList.Size = new System.Drawing.Size(1245, 582);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvList_DrawColumnHeader);
            this.lvList.Resize += new System.EventHandler(this.lvList_Resize);
            this.lvList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvList_MouseClick);
            this.lvList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvList_AfterLabelEdit);
            this.lvList.DoubleClick += new System.EventHandler(this.lvList_DoubleClick);
            this.lvList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvList_DrawSubItem);
            this.lvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvList_KeyDown);
            // 
            // chMemo
            // 
            this.chMemo.Text = "Memo";
            // 
            // chId
            // 
            this.chId.Text = "Line";
            this.chId.Width = 51;
            // 
            // chDate
            // 
            this.chDate.Text = "Date";
            this.chDate.Width = 68;
            // 
            // chTime
            // 
            this.chTime.Text = "Time";
            this.chTime.Width = 95;
            // 
            // chPriority
            // 
            this.chPriority.Text = "L";
            this.chPriority.Width = 35;
            // 
            // chPid
            // 
            this.chPid.Text = "PID";
            this.chPid.Width = 65;
            // 
            // chTid
            // 
            this.chTid.Text = "TID";
            // 
            // chTag
            // 
            this.chTag.Text = "Tag";
            this.chTag.Width = 167;
            // 
            // chMsg
            // 
            this.chMsg.Text = "Message";
            this.chMsg.Width = 377;
            // 
            // cmenuListView
            // 
            this.cmenuListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLvListCopyLines,
            this.menuLvListCopyColumn,
            this.menuLvListAddFilterShow,
            this.menuLvListAddFilterHide});
            this.cmenuListView.Name = "cmenuListView";
            this.cmenuListView.Size = new System.Drawing.Size(193, 92);
            this.cmenuListView.Opening += new System.ComponentModel.CancelEventHandler(this.contextListView_Opening);
            // 
            // menuLvListCopyLines
            // 
            this.menuLvListCopyLines.Name = "menuLvListCopyLines";
            this.menuLvListCopyLines.Size = new System.Drawing.Size(192, 22);
            this.menuLvListCopyLines.Text = "복사(&C)";
            this.menuLvListCopyLines.ToolTipText = "Copy text";
            this.menuLvListCopyLines.Click += new System.EventHandler(this.menuLvListCopyLines_Click);
            // 
            // menuLvListCopyColumn
            // 
            this.menuLvListCopyColumn.Name = "menuLvListCopyColumn";
            this.menuLvListCopyColumn.Size = new System.Drawing.Size(192, 22);
            this.menuLvListCopyColumn.Text = "이 컬럼만 복사";
            this.menuLvListCopyColumn.ToolTipText = "Copy column text";
            this.menuLvListCopyColumn.Click += new System.EventHandler(this.menuLvListCopyColumn_Click);
            // 
            // menuLvListAddFilterShow
            // 
            this.menuLvListAddFilterShow.Name = "menuLvListAddFilterShow";
            this.menuLvListAddFilterShow.Size = new System.Drawing.Size(192, 22);
            this.menuLvListAddFilterShow.Text = "Show Filter에 추가(&S)";
            this.menuLvListAddFilterShow.ToolTipText = "Add to show filter";
            this.menuLvListAddFilterShow.Click += new System.EventHandler(this.menuLvListAddFilterShow_Click);
            // 
            // menuLvListAddFilterHide
            // 
            this.menuLvListAddFilterHide.Name = "menuLvListAddFilterHide";
            this.menuLvListAddFilterHide.Size = new System.Drawing.Size(192, 22);
            this.menuLvListAddFilterHide.Text = "Hide Fileter에 추가(&H)";
            this.menuLvListAddFilterHide.ToolTipText = "Add to hide filter";
            this.menuLvListAddFilterHide.Click += new System.EventHandler(this.menuLvListAddFilterHide_Click);
            // 
            // panelLower
            // 
            this.panelLower.Controls.Add(this.tbDetail);
            this.panelLower.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLower.Location = new System.Drawing.Point(0, 696);
            this.panelLower.Name = "panelLower";
            this.panelLower.Size = new System.Drawing.Size(1280, 25);
            this.panelLower.TabIndex = 3;
            // 
            // tbDetail
            // 
            this.tbDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDetail.Location = new System.Drawing.Point(0, 0);
            this.tbDetail.Name = "tbDetail";
            this.tbDetail.Size = new System.Drawing.Size(1280, 23);
            this.tbDetail.TabIndex = 0;
            // 
            // tt
            // 
            this.tt.AutoPopDelay = 3000;
            this.tt.InitialDelay = 500;
            this.tt.IsBalloon = true;
            this.tt.ReshowDelay = 100;
            // 
            // timerFilter
            // 
            this.timerFilter.Interval = 200;
            this.timerFilter.Tick += new System.EventHandler(this.timerFilter_Tick);
            // 
            // ilLog
            // 
            this.ilLog.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLog.ImageStream")));
            this.ilLog.TransparentColor = System.Drawing.Color.Transparent;
            this.ilLog.Images.SetKeyName(0, "bookmark.png");
            // 
            // timerDoFilter
            // 
            this.timerDoFilter.Interval = 10;
            this.timerDoFilter.Tick += new System.EventHandler(this.timerDoFilter_Tick);
            // 
            // timerHairScroll
            // 
            this.timerHairScroll.Interval = 30;
            this.timerHairScroll.Tick += new System.EventHandler(this.timerHairScroll_Tick);
            // 
            // bgwAdb
            // 
            this.bgwAdb.WorkerSupportsCancellation = true;
            this.bgwAdb.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAdb_DoWork);
            this.bgwAdb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAdb_RunWorkerCompleted);
            // 
            // timerReadLog
            // 
            this.timerReadLog.Interval = 300;
            this.timerReadLog.Tick += new System.EventHandler(this.timerReadLog_Tick);
            // 
            // timerSaveMru
            // 
            this.timerSaveMru.Interval = 5000;
            this.timerSaveMru.Tick += new System.EventHandler(this.timerSaveMru_Tick);
            // 
            // bgwReader
            // 
            this.bgwReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReader_DoWork);
            this.bgwReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReader_RunWorkerCompleted);
            // 
            // BnLogPussForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 721);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelLower);
            this.Controls.Add(this.panelUpper);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BnLogPussForm";
            this.Text = "Log Puss";
            this.Load += new System.EventHandler(this.BnLogPussForm_Load);
            this.Shown += new System.EventHandler(this.BnLogPussForm_Shown);
            this.Activated += new System.EventHandler(this.BnLogPussForm_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.BnLogPussForm_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BnLogPussForm_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.BnLogPussForm_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BnLogPussForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelUpper.ResumeLayout(false);
            this.splitCont.Panel1.ResumeLayout(false);
            this.splitCont.Panel2.ResumeLayout(false);
            this.splitCont.Panel2.PerformLayout();
            this.splitCont.ResumeLayout(false);
            this.cmenuBreakList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cmenuListView.ResumeLayout(false);
            this.panelLower.ResumeLayout(false);
            this.panelLower.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
