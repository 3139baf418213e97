/*
 * Merges two log files into one output file ordered by each entry's date and time, showing
 * progress in a small dialog. Loading the form starts StartMerge, on a BackgroundWorker or inline
 * depending on USE_BACKGROUND_WORKER. StartMerge reads each file into its own list of parsed
 * items, interleaves them into mPussArrayMerged in RearrangeLogs, and hands that list to the
 * parent window to save. The parent window supplies the encoding, line parsing and saving. Closing
 * the dialog while the worker runs requests cancellation and waits for the worker to finish.
 */
#region Using Directives

using System;
using System.Collections;
using System.Text;
using System.IO;

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Lorleno {
	public class BnLogMerger : Form   {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Owning log window, used for the text encoding, line parsing, log type lookup and saving.
		/// </summary>
		private BnLogPussForm	pParent;
		private string   src1, src2, dst;
		public bool					bIsOK;
		/// <summary>
		/// Parsed items of the first and second source file, and the combined result that gets
		/// saved.
		/// </summary>
		private ArrayList mPussArray1, mPussArray2, mPussArrayMerged;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.btnCancel = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.bgwMerger = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();

			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) 
				((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.Location = new System.Drawing.Point(310, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles) 
				(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(12, 56);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(292, 23);
			this.progressBar1.TabIndex = 1;
			
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles) 
				((((System.Windows.Forms.AnchorStyles.Top 
					| System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.BackColor = System.Drawing.SystemColors.Control;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(12, 7);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(370, 43);
			this.textBox1.TabIndex = 3;
			this.textBox1.TabStop = false;

			// 
			// bgwMerger
			// 
			this.bgwMerger.WorkerReportsProgress = true;
			this.bgwMerger.WorkerSupportsCancellation = true;
			this.bgwMerger.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMerger_DoWork);
			this.bgwMerger.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMerger_RunWorkerCompleted);
			this.bgwMerger.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwMerger_ProgressChanged);
			
			// 
			// BnLogMerger
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 91);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BnLogMerger";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Merging log files...";
			this.Load += new System.EventHandler(this.BnLogMerger_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BnLogMerger_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private string	sText {
			get { return this.textBox1.Text; }
			set { this.textBox1.Text = value; }
		}
		private bool USE_BACKGROUND_WORKER = true;
		public string ErrorMsg = "";
		private System.ComponentModel.BackgroundWorker bgwMerger;
		/// <summary>
		/// Written by StartMerge on the worker thread and copied to the text box only when progress
		/// is reported.
		/// </summary>
		private string _bgwStatus = "";

		public BnLogMerger(Form pLogPussForm, string sLog1, string sLog2, string sFileOut) {
			InitializeComponent();

			// The cast yields null for any form that is not a BnLogPussForm.
			pParent = pLogPussForm as BnLogPussForm;

			src1 = sLog1;
			src2 = sLog2;
			dst  = sFileOut;
		}

		private void BnLogMerger_Load(object sender, System.EventArgs e) {
			this.sText = string.Format ("{0} + {1} → {2}",
				Path.GetFileName(src1), Path.GetFileName(src2), Path.GetFileName(dst));

			// The lists are created here, so StartMerge must not run before the form loads.
			mPussArray1 = new ArrayList();
			mPussArray2 = new ArrayList();
			mPussArrayMerged = new ArrayList();

			this.progressBar1.Value = 0;
			
			
			if (USE_BACKGROUND_WORKER) { // async
				this.bgwMerger.RunWorkerAsync();
			}
			else {
				this.bIsOK = StartMerge();  // sync
				this.Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {
			// A running merge is stopped by BnLogMerger_FormClosing.
			this.Close();
		}

		private void BnLogMerger_FormClosing(object sender, FormClosingEventArgs e) {
			// Cancel and the close box stop a running merge: StartMerge stops at its next step,
			// and RunWorkerCompleted closes the form once the worker has stopped.
			if (USE_BACKGROUND_WORKER && this.bgwMerger.IsBusy) {
				this.bgwMerger.CancelAsync();
				e.Cancel = true;
			}
		}
		
		/* Main Merger Logic */
		private bool StartMerge() {
			// The steps run in a fixed order: read the first file, read the second, merge, then
			// save. Cancellation is checked after each step except saving. Any exception stops the
			// merge and is reported through ErrorMsg.
			try {
				this._bgwStatus = "Reading log file : " + Path.GetFileName(src1);
				if (!ReadLogFile (mPussArray1, src1) || this.bgwMerger.CancellationPending)
					return false;


				this._bgwStatus = "Reading log file : " + Path.GetFileName(src2);
				if (!ReadLogFile (mPussArray2, src2) || this.bgwMerger.CancellationPending)
					return false;

				this._bgwStatus = "Merging files...";
				if (!RearrangeLogs () || this.bgwMerger.CancellationPending)
					return false;

				this._bgwStatus = "Saving merged file...";
				// Once saving has begun, a cancel request no longer stops it.
				if (!SaveLogFile ())
					return false;
			}
			catch (Exception ex) {
				this.ErrorMsg = ex.Message;
				Console.WriteLine (ex.ToString());
				return false;
			}

			return true;
		}

		public void printDebug (string str) {
			this.pParent.pMain.printDebug(str);
		}
		public void printText (string str) {
			this.pParent.pMain.printText (str);
		}

		private bool ReadLogFile (ArrayList pussArray, string filename) {
			if (!File.Exists(filename)) {
				this.ErrorMsg = "File does not exist! - " + filename;
				return false;
			}
			if (pussArray == null) {
				this.ErrorMsg = "Wrong log puss array.";
				return false;
			}
			if ((filename == null) || (filename.Length == 0)) {
				this.ErrorMsg = "Wrong file name.";
				return false;
			}

			// In worker mode logIdx stays -1 and is never used. In inline mode the log type box is
			// switched to the type guessed from the file name, and the finally block restores it.
			Encoding encoding = this.pParent.GetEncoding();
			int idx = 0;
			// The worker thread leaves the window's log type control alone.
			int logIdx = USE_BACKGROUND_WORKER ? -1 : pParent.tscbLogType.SelectedIndex;

			if (!USE_BACKGROUND_WORKER) {
				pParent.tscbLogType.SelectedIndex = pParent.Log_InferenceLogTypeByName(filename);
			}
			// FileShare.ReadWrite lets the file be opened even while another handle has it open
			// for writing.
			FileStream fs = new FileStream (filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

			try {
				using (StreamReader sr = new StreamReader (fs, encoding)) {
					sr.BaseStream.Seek(0, SeekOrigin.Begin);
					string line;
					ArrayList readTextArray = new ArrayList();

					while (sr.Peek() >= 0) {
						line = sr.ReadLine();
						readTextArray.Add(line);
					}
					
					// Blank lines are skipped and do not use up an id, so ids run from 1 over the
					// kept lines only. For example, the lines "a", "", "b" get ids 1 and 2.
					foreach (string sourceLine in readTextArray) {
						if (sourceLine.Trim().Length > 0) {
							BnLogPussItem logPussed = pParent.Log_MFL_Parse (sourceLine);
							logPussed.id = idx + 1;
							pussArray.Add (logPussed);
							idx++;
						}
					}
				 }
			}
			catch (OutOfMemoryException oex) {
				Console.WriteLine(oex.ToString());
				this.ErrorMsg = "메모리가 모자랍니다.";
				return false;
			}
			catch (Exception ex) {
				this.ErrorMsg = ex.Message;
				pParent.pMain.printException(ex);
				return false;
			}
			finally {
				if (!USE_BACKGROUND_WORKER)
					pParent.tscbLogType.SelectedIndex = logIdx;
				fs.Close();
			}
			return true;
		}

		private bool RearrangeLogs () {
			int idx1, idx2, cnt1, cnt2, i;
			DateTime dt1 = new DateTime(), dt2 = new DateTime();

			cnt1 = mPussArray1.Count;
			cnt2 = mPussArray2.Count;
			idx1 = idx2 = 0;
			int bef = 0;		// side not taken last round (0:none, 1:arr1, 2:arr2)
			// Limits the loop to 120% of the combined item count. For example, 100 + 50 items give
			// at most 180 rounds.
			int tot = (int)((cnt1 + cnt2) * 1.2);
			int pos = 0;
			
			while (pos < tot) 
			{
				// The side named by bef is not re-scanned, so the side that just advanced fetches
				// its next timestamp while the other keeps its pending one; bef starts at 0 so both
				// are scanned on the first pass.
				if (bef != 1) idx1 = this.getNextDateTime(mPussArray1, idx1, out dt1);
				if (bef != 2) idx2 = this.getNextDateTime(mPussArray2, idx2, out dt2);
				if ((idx1 == -1) && (idx2 == -1)) { // 모두 끝
					break; 
				}
				else if (idx1 == -1) { // 1 이 끝
					// The remaining items are copied from the pending index without parsing their
					// timestamps.
					for (i = idx2; i < cnt2; i++)    // 2 의 나머지 모두 출력.
						this.mPussArrayMerged.Add (this.mPussArray2[i]);
					break; // output remained items.
				}
				else if (idx2 == -1) { // 2 가 끝
					for (i = idx1; i < cnt1; i++)	// 1 의 나머지 모두 출력.
						this.mPussArrayMerged.Add (this.mPussArray1[i]);
					break; // output remained items.
				}
				else {
					// compare DateTime - 크고 작은 것을 배열에 저장.
					int ret = DateTime.Compare(dt1, dt2);
					// On equal timestamps the item from the first file goes first.
					if (ret <= 0) {
						mPussArrayMerged.Add (mPussArray1[idx1]);
						idx1++;
						bef = 2;
					}
					else {
						mPussArrayMerged.Add(mPussArray2[idx2]);
						idx2++;
						bef = 1;
					}
				}
				++pos;
				// Progress is sent only when idx1 is a multiple of 100. For example, idx1 = 200
				// and idx2 = 100 with 400 + 200 items give 300 * 100 / 600 = 50.
				if ((idx1 % 100) == 0) {
					int progress = Math.Min((idx1 + idx2) * 100 / (cnt1 + cnt2), 100);
					if (USE_BACKGROUND_WORKER) {
						this.bgwMerger.ReportProgress (progress);
					}
					else {
						this.progressBar1.Value = progress;
					}
				}
			} // while

			return true;
		}

		/// <summary>
		/// Scans from nIndex for the first item whose date and time both parse, and returns its
		/// index, or -1 if there is none. Each item it skips is appended to the merged list at
		/// once, so it keeps its place near its neighbours. The result takes the year, month and
		/// day from the date field and the hour through millisecond from the time field.
		/// </summary>
		private int getNextDateTime (ArrayList arr, int nIndex, out DateTime parsedDt) {
			DateTime dt_date, dt_time;
			parsedDt = new DateTime();

			if (nIndex >= arr.Count)
				return -1;

			for (int i = nIndex; i < arr.Count; i++) {
				BnLogPussItem logpussed = arr[i] as BnLogPussItem;
				string datetimeStr = logpussed.date + " " + logpussed.time;

				if (!DateTime.TryParse(logpussed.date, out dt_date)) {
					this.mPussArrayMerged.Add (logpussed);
					continue;
				}
				if (!DateTime.TryParse(logpussed.time, out dt_time)) { // can't parse
					this.mPussArrayMerged.Add (logpussed);
					continue;
				}

				parsedDt = new DateTime (
					dt_date.Year, dt_date.Month, dt_date.Day, dt_time.Hour, dt_time.Minute, dt_time.Second, dt_time.Millisecond);
				return i;
			}
			return -1;
		}

		private bool SaveLogFile () {
			this.pParent.SaveLogFile (this.mPussArrayMerged, dst);
			return true;
		}

		/// <summary>
		/// Runs on the worker thread. The result goes to bIsOK for the caller to read after the
		/// dialog closes.
		/// </summary>
		private void bgwMerger_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			bIsOK = StartMerge();
		}

		private void bgwMerger_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
			this.progressBar1.Value = e.ProgressPercentage;
			sText = this._bgwStatus;
		}

		/// <summary>
		/// Also runs after a cancelled merge. Closing here passes FormClosing, because the worker
		/// is no longer busy.
		/// </summary>
		private void bgwMerger_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			this.progressBar1.Value = 100;
			this.Close();
		}
	} //cs
}
