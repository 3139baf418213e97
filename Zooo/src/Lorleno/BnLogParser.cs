/*
 * Turns one line of device log text into a BnLogPussItem with date, time, priority, pid, tid, tag
 * and message fields. Log_ParseLine first tries TryParse, which checks four fixed-column layouts
 * character by character and slices fields at known offsets. If none fits, it falls back to a list
 * of regexes built by Log_MFL_Parse_Prepare in the constructor. The last regex that matched is
 * kept in prgLast, is tried first on the next line, and decides how the matched groups are
 * post-processed. That cache and the hit counter _nCnt are instance state, so lines from one
 * instance should be parsed in sequence.
 */
using System;

using System.Windows.Forms;

using System.Text.RegularExpressions;

namespace Lorleno
{
	//로그 파서
	class BnLogParser
	{
		//미리 파싱할 녀석들을 컴파일해둔다
		class PussRegex
		{
			public Regex rg;
			public string name="";
			public string exp="";
			public PussRegex(string _name, string _exp)
			{
				name=_name;
				exp=_exp;
				rg=new Regex(_exp);
			}
		}

		/// <summary>
		/// Holds null when the form passed to the constructor is not a BnLogPussForm, because it is
		/// assigned with an `as` cast.
		/// </summary>
		public BnLogPussForm pPussForm;

		//자주 사용할 녀석들 예약어로 초기화
		PussRegex rgMain1;
		PussRegex rgMain2;
		PussRegex rgMainTh;
		PussRegex rgEvent1;
		PussRegex rgKernel1;
		PussRegex rgKernel2;
		PussRegex rgKernel3;
		PussRegex rgKernel4;
		PussRegex rgKernel5;
		PussRegex rgKernel6;
		PussRegex rgKernel7;
		PussRegex rgEtc1;
		PussRegex rgArchMain1;
		PussRegex rgArchMain2;
		PussRegex rgArchMain3;
		PussRegex rgArchKernel1;
		/// <summary>
		/// Used only as a second-stage match on the message of an ArchKernel1 line. It is left out
		/// of the priority list in LogParser_Match.
		/// </summary>
		PussRegex rgSubArchKernel1;

		//방금 전에 성공한 놈을 우선으로 리글렉스하자
		PussRegex prgLast;

		/// <summary>
		/// Counts only the lines resolved by the fixed-column TryParse path. Regex-parsed and
		/// unparsed lines are not counted.
		/// </summary>
		public int _nCnt;

		public BnLogParser(Form pForm)
		{
			pPussForm=pForm as BnLogPussForm;
			// Builds every instance regex. Log_ParseLine dereferences these fields, so this call
			// must run before any line is parsed.
			Log_MFL_Parse_Prepare();//초기화
		}

		private static bool IsDigit(char c)
		{
			return (c>='0' && c<='9');
		}

		/// <summary>
		/// Returns -1 when startIndex is at or past the end. A negative startIndex would make the
		/// array access throw.
		/// </summary>
		private static int IndexOf(char[] str, char value, int startIndex)
		{
			int count=str.Length;
			if(startIndex>=count) return -1;
			for(int ii=startIndex; ii<count; ii++)
			{
				if(str[ii]==value) return ii;
			}
			return -1;
		}

		/// <summary>
		/// Copies l characters starting at the 1-based position p, then writes a '\0' at sub[l].
		/// For p=1 and l=3, the method copies s[0..2] into sub[0..2], so sub needs room for l+1
		/// characters.
		/// </summary>
		private static void substring(char[] s, char[] sub, int p, int l)
		{
		    int c = 0;
			for (; c < l; c++)
			{
				sub[c] = s[p + c - 1];
			}
			sub[c] = '\0';
		}

		private static bool IsSuitable_MainTidType1(string strLine)
		{
			//07-30 11:55:55.953  1936  3160 E File    : ///////////////////////////////////////////////////////////
			char[] carr=strLine.ToCharArray();
			// The length test comes after ToCharArray but before any index check. Every offset
			// tested below 36, plus the IndexOf start of 33, stays inside a line that passes it.
			if(strLine.Length<36) return false;
			if(carr[5]==' '
				&& carr[18]==' '
				&& carr[24]==' '
				&& carr[30]==' '
				&& carr[32]==' '
				&& carr[2]=='-'
				&& carr[8]==':'
				&& carr[11]==':'
				&& carr[14]=='.'
				&& IsDigit(carr[0])
				&& IsDigit(carr[1])
				&& IsDigit(carr[3])
				&& IsDigit(carr[4])
				&& IsDigit(carr[6])
				&& IsDigit(carr[7])
				&& IsDigit(carr[9])
				&& IsDigit(carr[10])
				&& IsDigit(carr[12])
				&& IsDigit(carr[13])
				&& IsDigit(carr[15])
				&& IsDigit(carr[16])
				&& IsDigit(carr[17])
				&& strLine.IndexOf(':', 33)!=-1
				)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Call this only after IsSuitable_MainTidType1 has passed. Tracing "07-30 11:55:55.953
		/// 1936  3160 E File    : x": date is "07-30", time is "11:55:55.953", pid is "  1936"
		/// trimmed to "1936", tid is "3160", pri is "E", and the tag runs from index 33 to the
		/// first ':' ("File").
		/// </summary>
		private static BnLogPussItem Parse_MainTidType1(string strLine)
		{
			BnLogPussItem item=new BnLogPussItem();
			item.orgStr=strLine;

			//항상 고정이므로 바로 때려박자
			item.date=strLine.Substring(0, 5);
			item.time=strLine.Substring(6, 12);
			item.pid=strLine.Substring(18, 6).Trim();
			item.tid=strLine.Substring(24, 6).Trim();
			item.pri=strLine.Substring(31, 1);

			int p=33;//태그의 시작위치
			int pEnd=strLine.IndexOf(':', p);
			// The suitability check already requires a ':' at or after index 33, so this null
			// return covers only calls made without that check.
			if(pEnd==-1) return null;
			item.tag=strLine.Substring(p, pEnd-p).Trim();

			// Everything after the first colon following the tag becomes the message, so colons
			// inside the message are kept.
			item.msg=strLine.Substring(pEnd+1).Trim();
			return item;
		}

		/// <summary>
		/// Matches the same layout as type 1 but with six fractional-second digits. Every column
		/// after the time shifts right by 3, so the spaces move to 21/27/33/35 and the tag starts
		/// at 36.
		/// </summary>
		private static bool IsSuitable_MainTidType2(string strLine)
		{
			//07-30 11:55:55.953057  1936  3160 E File    : ///////////////////////////////////////////////////////////
			char[] carr=strLine.ToCharArray();
			if(strLine.Length<36) return false;
			if(carr[5]==' '
				&& carr[21]==' '
				&& carr[27]==' '
				&& carr[33]==' '
				&& carr[35]==' '
				&& carr[2]=='-'
				&& carr[8]==':'
				&& carr[11]==':'
				&& carr[14]=='.'
				&& IsDigit(carr[0])
				&& IsDigit(carr[1])
				&& IsDigit(carr[3])
				&& IsDigit(carr[4])
				&& IsDigit(carr[6])
				&& IsDigit(carr[7])
				&& IsDigit(carr[9])
				&& IsDigit(carr[10])
				&& IsDigit(carr[12])
				&& IsDigit(carr[13])
				&& IsDigit(carr[15])
				&& IsDigit(carr[16])
				&& IsDigit(carr[17])
				&& IsDigit(carr[18])
				&& IsDigit(carr[19])
				&& IsDigit(carr[20])
				&& strLine.IndexOf(':', 36)!=-1
				)
			{
				return true;
			}
			return false;
		}

		private static BnLogPussItem Parse_MainTidType2(string strLine)
		{
			BnLogPussItem item=new BnLogPussItem();
			item.orgStr=strLine;

			//항상 고정이므로 바로 때려박자
			item.date=strLine.Substring(0, 5);
			// Fifteen characters give "hh:mm:ss.ffffff".
			item.time=strLine.Substring(6, 15);
			item.pid=strLine.Substring(21, 6).Trim();
			item.tid=strLine.Substring(27, 6).Trim();
			item.pri=strLine.Substring(34, 1);

			int p=36;//태그의 시작위치
			int pEnd=strLine.IndexOf(':', p);
			if(pEnd==-1) return null;
			item.tag=strLine.Substring(p, (pEnd-p)).Trim();

			item.msg=strLine.Substring(pEnd+1).Trim();
			return item;
		}

		/// <summary>
		/// Matches "MM-dd hh:mm:ss.fff P/Tag(pid): msg". The fixed part ends with the priority
		/// letter at 19 and '/' at 20. The tag, the parenthesised pid and the colon are then found
		/// by searching forward in that order.
		/// </summary>
		private static bool IsSuitable_LogFilterType1(string strLine)
		{
			//08-23 17:23:33.710 I/ActivityManager(  340): Displayed com.android.launcher/com.android.launcher.Launcher for user 0: +410ms
			char[] carr=strLine.ToCharArray();
			if(strLine.Length<30) return false;
			if(carr[5]==' '
				&& carr[18]==' '
				&& carr[2]=='-'
				&& carr[8]==':'
				&& carr[11]==':'
				&& carr[14]=='.'
				&& carr[20]=='/'
				&& IsDigit(carr[0])
				&& IsDigit(carr[1])
				&& IsDigit(carr[3])
				&& IsDigit(carr[4])
				&& IsDigit(carr[6])
				&& IsDigit(carr[7])
				&& IsDigit(carr[9])
				&& IsDigit(carr[10])
				&& IsDigit(carr[12])
				&& IsDigit(carr[13])
				&& IsDigit(carr[15])
				&& IsDigit(carr[16])
				&& IsDigit(carr[17])
				)
			{
				//디버그 태그를 검사
				int pofs=-1;
				pofs=strLine.IndexOf('(', 21);
				if(pofs==-1) return false;
				pofs=strLine.IndexOf(')', pofs+1);
				if(pofs==-1) return false;

				//디버그 내용을 검색
				if(strLine.IndexOf(':', pofs+1)!=-1)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Tracing "08-23 17:23:33.710 I/ActivityManager(  340): Displayed ...": pri is "I", tag is
		/// "ActivityManager" (index 21 up to '('), pid is "340" after trimming, and msg is the text
		/// after the colon. This layout never sets tid.
		/// </summary>
		private static BnLogPussItem Parse_LogFilterType1(string strLine)
		{
			BnLogPussItem item=new BnLogPussItem();
			item.orgStr=strLine;

			//항상 고정이므로 바로 때려박자
			item.date=strLine.Substring(0, 5);
			item.time=strLine.Substring(6, 12);
			item.pri=strLine.Substring(19, 1);

			int p=21;
			int pf=0;
			pf=strLine.IndexOf('(', 21);
			if(pf==-1) return null;
			item.tag=strLine.Substring(p, pf-p).Trim();

			p=pf+1;
			pf=strLine.IndexOf(')', p);
			if(pf==-1) return null;
			item.pid=strLine.Substring(p, pf-p).Trim();

			p=pf+1;
			pf=strLine.IndexOf(':', p);
			if(pf==-1) return null;

			item.msg=strLine.Substring(pf+1).Trim();

			return item;
		}

		/// <summary>
		/// Accepts a line like "&lt;5&gt;[21776.711297 /  4-29 03:35:31.313]...". It needs one
		/// priority digit at 1, a six-digit fraction after the '.' at 9, " / " at 16-18, a month
		/// that may be padded with a space at 19, and ']' closing the stamp at 37.
		/// </summary>
		private static bool IsSuitable_KernelLog(string strLine)
		{
			//<5>[21776.711297] /  4-29 03:35:31.313 I> 
			char[] carr=strLine.ToCharArray();
			if(strLine.Length<38) return false;
			if(carr[0]=='<'
				&& IsDigit(carr[1])
				&& carr[2]=='>'
				&& carr[3]=='['
				&& carr[9]=='.'
				&& IsDigit(carr[10])
				&& IsDigit(carr[11])
				&& IsDigit(carr[12])
				&& IsDigit(carr[13])
				&& IsDigit(carr[14])
				&& IsDigit(carr[15])
				&& carr[16]==' '
				&& carr[17]=='/'
				&& carr[18]==' '
				&& (carr[19]==' ' || IsDigit(carr[19]))
				&& IsDigit(carr[20])
				&& carr[21]=='-'
				&& IsDigit(carr[22])
				&& IsDigit(carr[23])
				&& carr[24]==' '
				&& IsDigit(carr[25])
				&& IsDigit(carr[26])
				&& carr[27]==':'
				&& IsDigit(carr[28])
				&& IsDigit(carr[29])
				&& carr[30]==':'
				&& IsDigit(carr[31])
				&& IsDigit(carr[32])
				&& carr[33]=='.'
				&& IsDigit(carr[34])
				&& IsDigit(carr[35])
				&& IsDigit(carr[36])
				&& carr[37]==']'
				)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// From the accepted layout, pid first holds the single priority digit. Date is the trimmed
		/// month-day, such as "4-29". Time combines the wall clock and the bracketed uptime, for
		/// example "03:35:31.313 (21776.711297)".
		/// </summary>
		private static BnLogPussItem Parse_KernelLog(string strLine)
		{
			BnLogPussItem item=new BnLogPussItem();
			item.orgStr=strLine;
			item.pid=strLine.Substring(1,1);
			item.date=strLine.Substring(19, 5).Trim();
			item.time=string.Format("{0} ({1})", strLine.Substring(25,12),strLine.Substring(4,12));
			int p=38;
			int pEnd=strLine.IndexOf(':', p);
			// The tag is the text from 38 up to the first colon, but msg below still starts at 38,
			// so the message keeps the tag text in front.
			if(pEnd>=0) item.tag=strLine.Substring(p, (pEnd-p)).Trim();
			item.msg=strLine.Substring(p).Trim();

			//우선순위를 인식
			switch(item.pid)
			{
				case "0":
					item.pri="F";
					item.pid="0:EMERGENCY";
					break;
				case "1":
					item.pri="E";
					item.pid="1:ALERT";
					break;
				case "2":
					item.pri="W";
					item.pid="2:CRITICAL";
					break;
				case "3":
					item.pri="W";
					item.pid="3:ERROR";
					break;
				case "4":
					item.pri="I";
					item.pid="4:WARNING";
					break;
				case "5":
					item.pri="D";
					item.pid="5:NOTICE";
					break;
				case "6":
					item.pri="V";
					item.pid="6:INFO";
					break;
				case "7":
					item.pri="V";
					item.pid="7:DEBUG";
					break;
				default:
					item.pri="";
					break;
			}

			return item;
		}

		//문자열을 판단
		public static bool IsSuitableLog(string strLine)
		{
			if(IsSuitable_MainTidType1(strLine)) return true;
			if(IsSuitable_MainTidType2(strLine)) return true;
			if(IsSuitable_LogFilterType1(strLine)) return true;
			if(IsSuitable_KernelLog(strLine)) return true;
			return false;
		}

		//예상되는 포멧을 시험해보고
		public static BnLogPussItem TryParse(string strLine)
		{
			if(IsSuitable_MainTidType1(strLine)) return Parse_MainTidType1(strLine);
			if(IsSuitable_MainTidType2(strLine)) return Parse_MainTidType2(strLine);
			if(IsSuitable_LogFilterType1(strLine)) return Parse_LogFilterType1(strLine);
			if(IsSuitable_KernelLog(strLine)) return Parse_KernelLog(strLine);
			return null;
		}

		//미리 로그들을 파싱하자
		void Log_MFL_Parse_Prepare()
		{
			//07-30 11:55:55.953  1936  3160 E File    : ///////////////////////////////////////////////////////////
			string exp_Main1 = @"(?<date>\d{2}-\d{2}) (?<time>\d{2}:\d{2}:\d{2}.\d{3,6}) (?<pri>\w)/(?<tag>.+?)\((?<pid>.+?)\):(?<msg>.*)";
			// This pattern has no tid group, and pid is the first space-delimited token after the
			// priority letter.
			string exp_Main2="(?<date>\\d{2}-\\d{2}) (?<time>\\d{2}:\\d{2}:\\d{2}.\\d{3,6}) +(?<pri>\\w) +(?<pid>.+?) +(?<tag>.+?) +(?<msg>.*)";
			string exp_MainTh="(?<date>\\d{2}-\\d{2}) (?<time>\\d{2}:\\d{2}:\\d{2}.\\d{3,6}) +(?<pid>.+?) +(?<tid>.+?) +(?<pri>\\w) +(?<tag>.+?):(?<msg>.*)";
			//11-09 21:47:57.523 T/ActivityManager( 2247): Start proc
			string exp_Event1="(?<date>\\d{2}-\\d{2}) (?<time>\\d{2}:\\d{2}:\\d{2}.\\d{3,6}) (?<pri>\\w)/(?<tag>.+?)\\( *(?<pid>\\d+)\\):(?<msg>.*)";
			//* 16:32:02.482576500   7 Output: <14>[21784.466781] /  7-05 15:43:35.465 V>   bssid=[EBB0C82CAC], New Candidate
			string exp_Kernel1="<(?<pid>\\d+)>\\[(?<date>\\d{2}-\\d{2}) (?<time>\\d{2}:\\d{2}:\\d{2}.\\d{3})](?<msg>.*)";
			//* 16:32:02.552510500   7 Output:   [ 2815.622430 /  7-05 15:43:34.600]<4>360_ena_ioctl: cmd = 1008 , arg = b65d1c40
			string exp_Kernel2="<(?<pid>\\d+)>\\[ *\\d+\\.\\d+ (?<date>\\d{2}-\\d{2}) (?<time>\\d{2}:\\d{2}:\\d{2}.\\d{3})](?<msg>.*)";
			//* 16:32:04.840770500   3 Output:   <4>[ 3288.899489 /  7-05 15:43:37.528]<4>360_ena_ioctl: test printk.
			string exp_Kernel3 = @"<(?<pid>\d+)>\[(?<time>.*?)](?<msg>.*)";
			//* 16:32:32.542533500   0 Output: 74[    3.291155 / 12-30 01:01:10.233](QWEAPPDBG)arch/x86/kernel/i8259.c,get_number_of_PIC_register_used,99
			string exp_Kernel4="(?<pid>\\d+)\\[(?<time>.*?)](?<msg>.*)";
			//* 16:42:07.747840000   5 Output:  [    1.294701 / 10-01 17:01:57.341]6Input: PC KeyBoard as /class/input/input0/event0
			string exp_Kernel5="\\[(?<date>\\d{2}-\\d{2}) (?<time>\\d{2}:\\d{2}:\\d{2}.\\d{3})](?<msg>.*)";
			//* 16:45:30.860802500   3 Output: <6>call_netif_rx_work: 3189 callbacks suppressed (QWEAPPDBG)
			string exp_Kernel6="^<(?<pid>\\d+)>(?<msg>.*)";
			//DBG [   57.570030 / 10-01 17:00:42.001]<7>[  57.569563] sda: sda1 sda2 sda3 sda4 sda5 sda6 sda7 sda8 sda9
			string exp_Kernel7=@"^\[(?<time>.{12})\](?<msg>.*)";
			//[6][07-01 17:20:48.937][PeerConnectionHandler] fail to update : 
			string exp_Kernel_Etc1=@"^\[(?<pid>\d)]\[(?<time>.{9,12})]\[(?<tag>.+?)](?<msg>.*)";
			//2013-01-08 21:35:56.330 [INFO] [WebProcess:1641047296 (Renderer)] - QWEBAPP-CONSOLE: QMMD_VC_HANDLER.js:108 QMMD_VC_RUNWARE_DATADownloadCompleted, m_file: UnityWebPlayer.dll, m_id: 2000, m_dlgc: undefined, m_msg: 
			string exp_ArchMain1=@"(?<date>\d{4}-\d{2}-\d{2}) (?<time>\d{2}:\d{2}:\d{2}.\d{3,6}) \[(?<pri>.+?)\] \[(?<tag>.+?):(?<tid>\d+).*\] - (?<msg>.*)";
			//2013-01-08 00:14:57.350190 [INFO] QWEBAPP-CONSOLE: QMMD_VC_HANDLER.js:187 QMMD_VC_Java_downloadFiles End, : 
			string exp_ArchMain2=@"(?<date>\d{4}-\d{2}-\d{2}) (?<time>\d{2}:\d{2}:\d{2}.\d{3,6}) \[(?<pri>.+?)\] (?<msg>.*)";
			//2012-02-20 22:33:24+09 [INFO] ????????? ??
			string exp_ArchMain3 = @"(?<date>\d{4}-\d{2}-\d{2}) (?<time>\d{2}:\d{2}:\d{2}) \[(?<pri>.+?)\] (?<msg>.*)";
			//Dec  4 12:21:50 :1 kernel: PCI Bus #00
			string exp_ArchKernel1=@"(?<date>\w{3}\s+\d+) (?<time>\d{2}:\d{2}:\d{2}) (?<tag>.+?) (?<msg>.*)";

			// Applied to the msg group of an ArchKernel1 match. For "foo[123]: text", it yields
			// tag "foo", tid "123" and msg "text". It defines no pri group.
			string exp_Sub_ArchKernel1 = @"(?<tag>.+?)\[(?<tid>\d+)\]:(?<msg>.*)";

			rgMain1=new PussRegex("main1", exp_Main1);
			rgMain2=new PussRegex("main2", exp_Main2);
			rgMainTh=new PussRegex("mainTh", exp_MainTh);
			rgEvent1=new PussRegex("event1", exp_Event1);
			rgKernel1=new PussRegex("kernel1", exp_Kernel1);
			rgKernel2=new PussRegex("kernel2", exp_Kernel2);
			rgKernel3=new PussRegex("kernel3", exp_Kernel3);
			rgKernel4=new PussRegex("kernel4", exp_Kernel4);
			rgKernel5=new PussRegex("kernel5", exp_Kernel5);
			rgKernel6=new PussRegex("kernel6", exp_Kernel6);
			rgKernel7=new PussRegex("kernel7", exp_Kernel7);
			// Named "kernelQNX" so that it passes the StartsWith("kernel") test in Log_ParseLine
			// and also gets its own exact-name branch there.
			rgEtc1=new PussRegex("kernelQNX", exp_Kernel_Etc1);
			rgArchMain1=new PussRegex("ArchMain1", exp_ArchMain1);
			rgArchMain2=new PussRegex("ArchMain2", exp_ArchMain2);
			rgArchMain3=new PussRegex("ArchMain3", exp_ArchMain3);
			rgArchKernel1=new PussRegex("ArchKernel1", exp_ArchKernel1);
			rgSubArchKernel1=new PussRegex("sub_ArchKernel1", exp_Sub_ArchKernel1);
		}

		//로그들을 파싱하자
		public BnLogPussItem Log_ParseLine(string strLine)
		{
			//* 16:32:58.887865000   0     Output: --------- beginning of /dev/log/main
			//* 16:32:58.947678000   0     Output: 07-30 11:55:55.953  1936  3160 E File    : ///////////////////////////////////////////////////////////
			//* 16:32:58.952098000   0     Output: 07-30 11:55:55.953  1936  3160 E File    : 초기화 data-42-0/log-2014-05-01-09-30-31
			//* 16:32:58.956324000   0     Output: 07-30 11:55:55.953  1936  3160 E File    : 프로필 세이브 착수
			//* 16:32:58.974363000   0     Output: 07-30 11:55:55.955  1936  3178 E File    : 프로필 세이브 완료
			//* 16:32:59.011670000   0     Output: 07-30 11:55:55.970  1936  3180 E File    : 덤프파일 만들기 생략 : 터지지않았음
			//* 16:32:59.200839000   0     Output: 07-30 11:55:56.191  2066  2071 D Profile : gmp 초기화1
			//_____________________________________________________________________________________ 
			//* 16:32:59.467992000   0     Output: 07-30 11:55:56.455  1936  1936 V result  :  0
			//* 16:32:59.471219000   0     Output: 07-30 11:55:56.456  1936  1936 E uni     : 함수없음 : GetVariable
			//* 16:42:07.198693000   5     Output:  [    1.260636 / 10-01 17:01:57.341]3<5>[    1.260636] mali: 1.0-rel-r3p0-00rel0 (UMP 3.9.1-rel-r1p0-01rel0)

			BnLogPussItem item=null;
			try
			{
				// The fixed-column path runs first and bypasses the regexes and prgLast entirely.
				item=TryParse(strLine);//우선 예약된 파서에서 잡히는지 시험해본다
				if(item!=null) { _nCnt++; return item; }

				Match rgm=null;

				item=new BnLogPussItem();
				item.orgStr=strLine;

				// Returns a non-null Match in every case. When nothing matched, Success is false.
				rgm=LogParser_Match(strLine);
				if(rgm.Success)
				{
					// Groups that the matching pattern does not define come back with an empty
					// Value, so each field is either filled or set to "".
					item.date=rgm.Groups["date"].Value.Trim();
					item.time=rgm.Groups["time"].Value.Trim();

					item.tag=rgm.Groups["tag"].Value.Trim();
					item.msg=rgm.Groups["msg"].Value.Trim();
					item.pid=rgm.Groups["pid"].Value.Trim();
					item.pri=rgm.Groups["pri"].Value.Trim();
					item.pid=rgm.Groups["pid"].Value.Trim();
					item.tid=rgm.Groups["tid"].Value.Trim();

					// Success implies LogParser_Match just used or set prgLast, so prgLast is
					// non-null in the branches below. The null test only guards the first branch.
					if(prgLast!=null && prgLast.name.StartsWith("kernel"))
					{
						//우선순위를 인식
						switch(item.pid)
						{
							case "0":
								item.pri="F";
								item.pid="0:EMERGENCY";
								break;
							case "1":
								item.pri="E";
								item.pid="1:ALERT";
								break;
							case "2":
								item.pri="W";
								item.pid="2:CRITICAL";
								break;
							case "3":
								item.pri="W";
								item.pid="3:ERROR";
								break;
							case "4":
								item.pri="I";
								item.pid="4:WARNING";
								break;
							case "5":
								item.pri="D";
								item.pid="5:NOTICE";
								break;
							case "6":
								item.pri="V";
								item.pid="6:INFO";
								break;
							case "7":
								item.pri="V";
								item.pid="7:DEBUG";
								break;
							default:
								item.pri="";
								break;
						}

						//kernelQNX 케이스
						if(prgLast.name=="kernelQNX")
						{
							if(item.tag.Length>0)
							{
								// Puts the bracketed component back in front of the message, for
								// example tag "PeerConnectionHandler" gives msg
								// "[PeerConnectionHandler]fail to update :".
								item.msg=string.Format("[{0}]{1}", item.tag, item.msg);
							}
						}
						else if(item.msg.Length>0)
						{
							//우선 콜론을 찾는다
							int idx;
							// The tag is the text up to the first colon. When msg starts with '[',
							// it is instead the text through the first ']', for example "[
							// 57.569563] sda: ..." gives tag "[  57.569563]".
							idx=item.msg.IndexOf(':');
							if(item.msg[0]=='[')
							{
								int idx2=item.msg.IndexOf(']');
								if(idx2!=-1) idx=idx2+1;
							}

							//콜론을 인식했으면 그 앞자리자 tag!
							if(idx!=-1 && idx<item.msg.Length)
							{
								item.tag=item.msg.Substring(0, idx).Trim();
							}
						}
					}
					else if(prgLast.name.StartsWith("ArchMain"))
					{
						item.pri=rgm.Groups["pri"].Value.Trim();
						item.pid=rgm.Groups["pid"].Value.Trim();

						// Word levels become single letters. Any unrecognised level, including an
						// empty one, becomes "V".
						switch(item.pri)
						{
							case "FATAL":
								item.pri="F";
								break;
							case "ERROR":
								item.pri="E";
								break;
							case "WARN":
								item.pri="W";
								break;
							case "INFO":
								item.pri="I";
								break;
							case "DEBUG":
								item.pri="D";
								break;
							case "TRACE":
								item.pri="V";
								break;
							default:
								item.pri="V";
								break;
						}

						if(prgLast.name=="ArchMain1")
						{
							// ArchMain1 is the only Arch pattern with tag and tid groups. They are
							// folded into the message, as in "[WebProcess:1641047296] - ...",
							// while the tag field itself is kept.
							item.msg=string.Format("[{0}:{1}] {2}", item.tag, item.tid, item.msg);
						}
					}
					else if(prgLast.name=="ArchKernel1" && item.msg.IndexOf("]:")>=0)
					{
						// Runs only when the message contains "]:", the marker that the
						// second-stage pattern needs.
						Match rgECMKernel = null;
						string str = "";
						rgECMKernel = rgSubArchKernel1.rg.Match(item.msg);

						if (rgECMKernel.Success)
						{
							// The first token after the time, which ArchKernel1 captured as tag,
							// moves into pid, and the sub-match supplies the real tag and tid.
							item.pid = item.tag;
							// The sub-pattern has no pri group, so this sets pri to "". It stays
							// empty unless one of the prefixes below matches. The stored message
							// remains the full ArchKernel1 msg; str is only used to test prefixes.
							item.pri = rgECMKernel.Groups["pri"].Value.Trim();
							item.tag = rgECMKernel.Groups["tag"].Value.Trim();
							item.tid = rgECMKernel.Groups["tid"].Value.Trim();
							str = rgECMKernel.Groups["msg"].Value.Trim();

							if(str.StartsWith("(CRI)") || str.StartsWith("[CRI]"))
							{
								item.pri = "F";//FATAL;
							}
							else if (str.StartsWith("(ERR)") || str.StartsWith("[ERR]"))
							{
								item.pri = "E";
							}
							else if(str.StartsWith("(RPC)") || str.StartsWith("[RPC]"))
							{
								item.pri = "W";
							}
							else if(str.StartsWith("(INFO)") || str.StartsWith("[INFO]"))
							{
								item.pri = "I";//"INFO";
							}
							else if(str.StartsWith("(DBG)") || str.StartsWith("[DBG]"))
							{
								item.pri = "D";//"DEBUG";
							}
							else if(str.StartsWith("(WIFI)") || str.StartsWith("[WIFI]"))
							{
								item.pri = "V";
							}
						}
					}
				}
				else
				{
					// An unmatched line is still returned as an item with its whole text as the
					// message, so callers never get null from this method.
					item.date="";
					item.time="";
					item.pri="";
					item.pid="";
					item.tag="";
					item.msg=strLine;
				}
			}
			catch(Exception e)
			{
				// Any exception, such as an index error in the fixed-column parsers, turns into an
				// item holding only the raw line, and the error is written to the console.
				item=new BnLogPussItem();
				item.orgStr=strLine;
				item.msg=strLine;
				Console.WriteLine(e.ToString());
			}
			return item;
		}

		//문자열을 파싱 하면서 최대한 빨리 매칭되는 regex를 찾는다
		Match LogParser_Match(string strLine)
		{
			Match MatchResult = null;
			//전번에 성공했다면 당분간은 별탈 없을 가능성이다
			if(prgLast!=null)
			{
				MatchResult=prgLast.rg.Match(strLine);
				if(MatchResult.Success) return MatchResult;//바로 리턴
			}

			//우선순위를 정해둔다
			PussRegex[] reglist=new PussRegex[]{rgMain1,rgMain2,rgMainTh,rgEvent1,rgKernel1,rgKernel2,rgKernel3,rgKernel4,rgKernel5,rgKernel6,rgKernel7,rgEtc1,rgArchMain1,rgArchMain2,rgArchMain3,rgArchKernel1};
			foreach(PussRegex prg in reglist)
			{
				MatchResult=prg.rg.Match(strLine);
				if(MatchResult.Success)
				{
					prgLast=prg;//다음에는 이 녀석을 먼저 뒤짐.
					return MatchResult;//바로 리턴
				}
			}

			//뜻밖의 구문이면 그냥 리턴하자
			return MatchResult;
		}
	}
}
