using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using FenmeTec;
using DreamyUtils;


namespace Lorleno {
	public partial class BnLogPussForm : Form, ILorlenoChild {
		/// <summary>
		/// Signature matches AsyncCallback, so a handler can complete an asynchronous call started
		/// by the adb worker.
		/// </summary>
		public delegate void AdbEventHandler (IAsyncResult result);

		#region CONSTANTS

		/// <summary>
		/// Special values of lastCurId, far above any real line id, so they never name a line.
		/// </summary>
		private const int ID_LAST_ITEM		= 0x0ffefefe;	// follow the last line
		private const int ID_FILEOPEN_ITEM	= 0x0ffefefd;	// a file was just opened

		/// <summary>
		/// Zero here means the query regex string has no length cap.
		/// </summary>
		private const int FILTER_LEN = 0;	// limit query regex string

		/// <summary>
		/// Upper bound on recent files saved and shown in the menu; mruList itself is not cut to
		/// this count.
		/// </summary>
		private const int MRU_MAX_NUM = 15;

		/// <summary>
		/// Splitting unit for filtering; with MAX_SPLIT_CNT of 20, the split counter covers at most
		/// 20 parts of 40,000 lines, i.e. 800,000 lines.
		/// </summary>
		private const int FILTER_SPLIT = 40 * 1000;
		private const int MAX_SPLIT_CNT = 20;

		#endregion

		#region CONTROLS

		private IContainer				components;
		private ToolStrip				toolStrip1;
		private ToolStripButton			tsbFileOpen;
		private Panel					panelUpper;
		private Panel					panel2;
		private ColumnHeader			chId;
		private ColumnHeader			chDate;
		private ColumnHeader			chTime;
		private ColumnHeader			chPriority;
		private ColumnHeader			chPid;
		private ColumnHeader			chTag;
		private ColumnHeader			chMsg;
		private ColumnHeader			chMemo;
		private ToolStripComboBox		tscbEncoding;
		private ToolStripSeparator		toolStripSeparator1;
		private ComboBoxEx				tbWordShow;
		private Label					label2;
		private Label					label1;
		private ComboBoxEx				tbWordHide;
		private GroupBox				groupBox3;
		private Label					label5;
		private Label					label6;
		private TextBox					tbPidHide;
		private TextBox					tbPidShow;
		private TextBox					tbTidHide;
		private TextBox					tbTidShow;
		private GroupBox				groupBox2;
		private Label					label3;
		private Label					label4;
		private ComboBoxEx				tbTagHide;
		private ComboBoxEx				tbTagShow;
		private GroupBox				groupBox1;
		private ToolTip					tt;
		private ToolStripButton			tsbStart;
		private ToolStripButton			tsbStop;
		private ToolStripButton			tsbPause;
		private System.Windows.Forms.Timer	timerFilter;
		private Panel					panelLower;
		private ToolStripButton			tsbClear;
		private ToolStripSeparator		toolStripSeparator2;
		private ToolStripLabel			toolStripLabel2;
		private ToolStripButton			tsbSetFontType;
		private CheckBox				checkWordCase;
		private CheckBox				checkTagCase;
		private ToolStripLabel			toolStripLabel3;
		private ImageList				ilLog;
		private System.Windows.Forms.Timer	timerDoFilter;
		private CheckBox				checkPriE;
		private CheckBox				checkPriW;
		private CheckBox				checkPriI;
		private CheckBox				checkPriD;
		private CheckBox				checkPriV;
		private Label					label7;
		private CheckBox				cbHeadDate;
		private GroupBox				groupBox4;
		private CheckBox				cbHeadId;
		private CheckBox				cbHeadMemo;
		private CheckBox				cbHeadTime;
		private ToolStripButton			tsbSaveAs;
		private ToolStripButton			tsbAround;
		private ToolStripSeparator		toolStripSeparator3;
		private ToolStripButton			tsbBmarkPrev;
		private ToolStripButton			tsbBmarkNext;
		private TextBox					tbDetail;
		private GroupBox				groupBox5;
		private Label					lbHilight2;
		private Label					lbHilight1;
		private ComboBoxEx				tbHlight2;
		private ComboBoxEx				tbHlight1;
		private ToolStripButton			tsbToggleBmark;
		private ToolStripSeparator		toolStripSeparator4;
		private ToolStripButton			tsbShowGrid;
		private Button					btnClearFilterTag;
		private Button					btnClearFilterWord;
		public ListViewEx				lvList;
		private DoubleBufferedPanel		pnGummyHair;
		private System.Windows.Forms.Timer	timerHairScroll;
		public ToolStripButton			tsbFullScreen;
		private ToolStripDropDownButton	tsddbRecentFiles;
		private ToolStripSeparator		toolStripSeparator5;
		private ToolStripButton			tsbSearch;
		private BackgroundWorker		bgwAdb;
		private System.Windows.Forms.Timer	timerReadLog;
		private ToolStripButton			tsbLogCrop;
		private CheckBox				checkShowBookmarks;
		private ColumnHeader			chTid;
		private CheckBox				cbHeadTid;
		private System.Windows.Forms.Timer	timerSaveMru;
		private ToolStripButton			tsbTimeSync;
		private Button					btnClearHilight;
		private Button					btnClearFilterPid;
		private ContextMenuStrip		cmenuBreakList;
		private ToolStripMenuItem		menuBreakListRemove;
		private CheckBox				checkPriAll;
		private CheckBox				checkHilightCase;
		private ContextMenuStrip		cmenuListView;
		private ToolStripMenuItem		menuLvListCopyColumn;
		private ToolStripMenuItem		menuLvListCopyLines;
		private ColorDialog				colorDlg;
		private ToolStripMenuItem		menuBreakListRemoveAllBMark;
		private ToolStripMenuItem		menuBreakListRemoveAllMemo;
		private ToolStripButton			tsbGoto;
		private ToolStripMenuItem		menuLvListAddFilterShow;
		private ToolStripMenuItem		menuLvListAddFilterHide;
		private GroupBox				groupBox6;
		private Button					btnClearFilterTid;
		private Label					label8;
		private Label					label9;
		private SplitContainer			splitCont;
		private Label					lbHilight4;
		private Label					lbHilight3;
		private ComboBoxEx				tbHlight4;
		private ComboBoxEx				tbHlight3;
		private ToolStripButton			tsbSearchPrev;
		private ToolStripButton			tsbSearchNext;
		private ToolStripButton			tsbRefilter;
		private ListView				lvBreakList;
		private ColumnHeader			chBlLine;
		private ColumnHeader			chBlMemo;
		private ColumnHeader			chBlMsg;
		private ImageList				ilMemoImage;
		private ToolStripLabel			toolStripLabel1;
		private BackgroundWorker		bgwReader;
		private CheckBox				checkPriF;
		private ToolStripButton			tsbFileCombine;
		public ToolStripComboBox		tscbLogType;
		private ToolStripButton			tsbTail;

		#endregion

		#region MEMBER VARIABLES

		/* member variables (instance) */
		public MDIParent		pMain;
		private RegistryKey		regKey;			// registry key

		private StringFormat	drawFormat = new StringFormat();	// for word drawing

		/// <summary>Log Type</summary>
		private BnLogParser		mLogParser;
		/// <summary>
		/// Resume points for incremental reads, so new output is appended without parsing the whole
		/// source again.
		/// </summary>
		private int				lastCurId;
		private int				lastReadLine;
		private long			lastReadPosition;

		private ShellLib		mShellLib;

		/// <summary>
		/// Holds every parsed line; mVisibleIndices holds positions into this list, so the two must
		/// be rebuilt together when lines are cleared or reloaded.
		/// </summary>
		private ArrayList		mPussArray;
		private ArrayList		mVisibleIndices;
		/// <summary>
		/// Keyed by line position, so entries go stale if lines before them are removed, as by
		/// cropping.
		/// </summary>
		private Hashtable		mBookmarks;
		private Hashtable		mMemos;
		private bool			bShowBookmarkOnly = false;

		private ArrayList		mruList;

		/// <summary>
		/// Progress state for filtering done in several passes; filterSplitIdx is the line the next
		/// pass starts at, and splitCnt counts passes of FILTER_SPLIT lines, bounded by MAX_SPLIT_CNT.
		/// </summary>
		private int				filterCnt, filterSplitIdx, splitCnt, filterTime;

		// user defined brushs for drawing
		private SolidBrush		brshFilter  = new SolidBrush (Color.FromKnownColor (KnownColor.Gray));
		private SolidBrush		brshNormal  = new SolidBrush (Color.AliceBlue);
		private SolidBrush		brshSelect  = new SolidBrush (Color.Navy);
		private SolidBrush		brshHlight1 = new SolidBrush (Color.Black);					// hilight #1
		private SolidBrush		brshHlight2 = new SolidBrush (Color.Black);					// hilight #2
		private SolidBrush		brshHlight3 = new SolidBrush (Color.Black);					// hilight #3
		private SolidBrush		brshHlight4 = new SolidBrush (Color.Black);					// hilight #4

		private SolidBrush		brshHlightBg1 = new SolidBrush (Color.FromKnownColor (KnownColor.Wheat));	// hilight #1
		private SolidBrush		brshHlightBg2 = new SolidBrush (Color.Black);								// hilight #2
		private SolidBrush		brshHlightBg3 = new SolidBrush (Color.Black);								// hilight #3
		private SolidBrush		brshHlightBg4 = new SolidBrush (Color.Black);								// hilight #4

		private SolidBrush		brF = new SolidBrush (Color.FromKnownColor (KnownColor.DarkRed));			// fatal
		private SolidBrush		brE = new SolidBrush (Color.FromKnownColor (KnownColor.Red));				// red
		private SolidBrush		brW = new SolidBrush (Color.FromKnownColor (KnownColor.Purple));			// purple
		private SolidBrush		brI = new SolidBrush (Color.FromKnownColor (KnownColor.BlueViolet));		// blue_violet
		private SolidBrush		brD = new SolidBrush (Color.FromKnownColor (KnownColor.Blue));				// blue
		private SolidBrush		brV = new SolidBrush (Color.FromKnownColor (KnownColor.Gray));				// gray

		private Font			fontHlight = new Font("Times New Roman", 11, FontStyle.Italic);

		// for virtual mode
		private ListViewItem[]	myCache;
		private int				firstItem;

		#region Drawing resources

		private Rectangle		rContent, rScroll;
		private Pen				penBlack;
		/// <summary>
		/// Stock brushes are shared by the system and must never be disposed, unlike the SolidBrush
		/// fields above.
		/// </summary>
		private Brush			brshWhite	= Brushes.White;
		private Brush			brshPurple	= Brushes.Purple;
		private Brush			brshRed		= Brushes.Red;
		private Brush			brshBlue	= Brushes.Blue;
		private Brush			brshGreen	= Brushes.Green;
		private Brush			brshBack	= Brushes.Transparent;

		#endregion

		// local variables
		private bool			_bOnHairScroll = false;
		/// <summary>
		/// Compiled search pattern; null means no search is active.
		/// </summary>
		private Regex			search_rg = null;

		/// <summary>Delegate of bgwAdb thread</summary>
		private AdbEventHandler	adbEventHandler;
		/// <summary>
		/// Column under the last right-click, used when a single column is copied from the list.
		/// </summary>
		int						clvSelectedCol = 0;

		#endregion

		// We need a backgroundworker thread that is specifically for reading
		// the output from adb and feeding the main list as it runs
		#region Byte-wise reader Worker

		private bool bgwReader_bClearList;

		/// <summary>
		/// While capturing or tailing, each tick has the reader look at the log file's size; the
		/// list is fed only when the file has grown.
		/// </summary>
		private void timerReadLog_Tick (object sender, EventArgs e) {
			if( !bgwReader.IsBusy && mLogFile.Length > 0 )
				bgwReader.RunWorkerAsync( mLogFile );
		}

		private void bgwReader_DoWork (object sender, DoWorkEventArgs e) {
			FileInfo fi = new FileInfo( (string)e.Argument );
			e.Result = fi.Exists ? fi.Length : 0L;
		}

		/// <summary>
		/// Runs on the UI thread: a pending Clear empties the list first, then only the new bytes
		/// of the file are read.
		/// </summary>
		private void bgwReader_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e) {
			if( bgwReader_bClearList ) {
				bgwReader_bClearList = false;
				lvListItemsClear();
				mVisibleIndices.Clear();
				mPussArray.Clear();
				lastReadLine = 0;
			}
			if( timerReadLog.Enabled && (long)e.Result > lastReadPosition )
				ReloadLogFile( false );
		}

		#endregion

		#region Capture (adb logcat into a file)

		/// <summary>
		/// Captures the chosen log type of the selected device into a new file named after the
		/// type (see Log_InferenceLogTypeByName) and opens that file as it grows.
		/// </summary>
		private void tsbStart_Click (object sender, EventArgs e) {
			string[] names = { "mainsys", "main", "system", "kernel", "events", "radio", "mainsysradevt", "qsee", "user" };
			int type = tscbLogType.SelectedIndex;
			string arg = LogArgs( type );

			if( type == 8 ) {
				SimpleInputForm2 iForm = new SimpleInputForm2();
				iForm.Text = "User_Defined";
				iForm.label1.Text = "adb arguments of the log to capture";
				iForm.btnBrowse.Visible = false;
				iForm.tbName.Text = arg;
				iForm.ShowDialog();
				if( !iForm.bIsOK || iForm.TextMsg.Trim().Length == 0 )
					return;
				Reg.SettingValue_SET( "SetPuss_UserLogCmd", arg = iForm.TextMsg.Trim() );
			}

			sBgwArg = (curDevice.Length > 0 ? "-s " + curDevice + " " : "") + arg;
			sBgwOut = Path.Combine( Application.StartupPath, "PussADB_" + DateTime.Now.ToString( "yyyyMMdd_HHmmss" ) + "_" + names[type] + ".log" );
			File.Create( sBgwOut ).Close();
			OpenLogFile( sBgwOut );

			IsRecording = true;
			tsbPause.Checked = tsbTail.Checked = false;
			timerReadLog.Start();
			bgwAdb.RunWorkerAsync();
		}

		/// <summary>
		/// The capture goes on into the file; only the view is held until PAUSE is pressed again.
		/// </summary>
		private void tsbPause_Click (object sender, EventArgs e) {
			tsbPause.Checked = timerReadLog.Enabled;
			timerReadLog.Enabled = !tsbPause.Checked;
		}

		/// <summary>
		/// Ends adb and reads what is left, so the capture file stays open as an ordinary log.
		/// </summary>
		private void tsbStop_Click (object sender, EventArgs e) {
			stopAdbWorker();
			ReloadLogFile( false );
		}

		/// <summary>
		/// adb arguments that capture a log type; the user-defined one (8) is kept in the settings.
		/// </summary>
		private static string LogArgs (int type) {
			string[] args = { "logcat -v threadtime -b main -b system", "logcat -v threadtime -b main", "logcat -v threadtime -b system",
				"shell cat /proc/kmsg", "logcat -v threadtime -b events", "logcat -v threadtime -b radio",
				"logcat -v threadtime -b main -b system -b radio -b events", "shell cat /d/tzdbg/qsee_log" };
			return type == 8 ? Reg.SettingValue_GET( "SetPuss_UserLogCmd", args[0] ) : args[type];
		}

		/// <summary>
		/// Empties the view and the device's buffers of the chosen log type (the kernel and QSEE
		/// logs have none); the capture file keeps its lines.
		/// </summary>
		private void tsbClear_Click (object sender, EventArgs e) {
			string arg = LogArgs( tscbLogType.SelectedIndex ), buffers = "";
			foreach( Match m in Regex.Matches( arg, @"-b \S+" ) )
				buffers += m.Value + " ";
			if( arg.StartsWith( "logcat" ) )
				ShellLib.GetInstance().ExecueteADB( (curDevice.Length > 0 ? "-s " + curDevice + " " : "") + "logcat " + buffers + "-c", out sBgwResult, out sBgwError );
			bgwReader_bClearList = true;
			timerReadLog_Tick( sender, e );
		}

		/// <summary>
		/// Toggles following the open log file as it grows on disk.
		/// </summary>
		private void tsbTail_Click (object sender, EventArgs e) {
			timerReadLog.Enabled = tsbTail.Checked = !tsbTail.Checked;
		}

		/// <summary>
		/// The chosen type is what the next START captures, and the next window starts with it.
		/// </summary>
		private void tscbLogType_SelectedIndexChanged (object sender, EventArgs e) {
			Reg.SettingValue_SET( "SetPuss_LogType", tscbLogType.SelectedIndex.ToString() );
		}

		private void bgwAdb_DoWork (object sender, DoWorkEventArgs e) {
			mShellLib.AdbLogcatAsync( sBgwArg, sBgwOut, out sBgwResult, out sBgwError );
		}

		/// <summary>
		/// adb ended by itself (device gone, or a one-shot command such as cat): stop as STOP does.
		/// </summary>
		private void bgwAdb_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e) {
			if( IsRecording )
				tsbStop_Click( sender, e );
		}

		private void stopAdbWorker () {
			timerReadLog.Stop();
			IsRecording = false;
			mShellLib.Kill();
			bgwAdb.CancelAsync();
		}

		#endregion

		/// <summary>
		/// Win32 call: passing a window handle blocks repainting of that window until it is called
		/// again with IntPtr.Zero; only one window can be locked at a time.
		/// </summary>
		[DllImport ("user32.dll")]
		public static extern bool LockWindowUpdate (IntPtr hWndLock);

		/// <summary>
		/// Releases the designer-created components only on an explicit Dispose; on the finalizer
		/// path managed objects may already be gone, so only the base class is called.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();

			// The base call must run on both paths so the Form releases its own window handle.
			base.Dispose( disposing );
		}
	}
}
