/*
 * Starts the Windows Forms app. It sets Reg.AppName, hooks the UI-thread and AppDomain
 * unhandled-exception events, turns command-line switches and paths into the main form's start
 * option, and runs that form. Unhandled exceptions go through SendException, which checks a stored
 * setting, skips a report whose text matches the last one, then mails the report and posts it as
 * an encoded form body. GetGeneralInfo builds the shared block of user, IP, OS and licence lines
 * that the report, greeting and usage helpers include. pMain is assigned only just before
 * Application.Run, so anything built earlier leaves out the main form's lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using DreamyUtils;

namespace Lorleno
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Set first, before any handler can run and read a setting through
            // Reg.SettingValue_GET.
            Reg.AppName = Application.ProductName;

            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before the
            // MDIParent is constructed.
            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are attached before Application.Run. ThreadException covers exceptions
            // raised on the UI message loop. UnhandledException covers the rest, though for those
            // the process still ends once the handler returns.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Created before the arguments are parsed so that its startOption can be filled in
            // before the form runs.
            MDIParent frmMain = new MDIParent();

            #region OPTION ARGUMENT
            // "-f" or no switch gives "LogPuss"; any other switch gives an empty type. Only the
            // last switch seen is kept, and it applies to every file path wherever it stands, so
            // "-f a.log -x b.log" opens both files with an empty type.
            if (args.Length > 0)
            {
                List<string> openFiles = new List<string>();
                string processType = "LogPuss";
                foreach (string aArg in args)
                {
                    if (aArg.StartsWith("-"))
                    {
                        if (aArg == "-f")
                        {
                            processType = "LogPuss";
                        }
                        else
                        {
                            processType = "";
                        }
                    }
                    else
                    {
                        openFiles.Add(aArg);
                    }
                }
                // When only switches are given, startOption is left as the form set it and the
                // type is discarded.
                if (openFiles.Count > 0)
                {
                    frmMain.startOption.type = processType;
                    frmMain.startOption.files = openFiles.ToArray();
                }
            }
            #endregion

            // From here on, GetGeneralInfo can add the external IP and licence lines.
            pMain = frmMain;
            Application.Run(frmMain);
        }

        /// <summary>
        /// Holds the full ToString text, stack trace included, of the last error that was passed
        /// on. Only an immediate repeat is dropped: the sequence A, A, B, A sends A, B, A.
        /// </summary>
        static string lastError = "";
        static MDIParent pMain = null;

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            SendException(e.Exception);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // An OutOfMemoryException ends here without any report being sent.
            if (e.ExceptionObject is OutOfMemoryException)
            {
                //out of memory is not a system problem
                return;
            }

            SendException((Exception)e.ExceptionObject);
        }

        private static void SendException(Exception error)
        {
            // The setting defaults to "True", so when no value is stored, reports are sent.
            if (!bool.Parse(Reg.SettingValue_GET("SetDornelio_SendReport", "True")))
            {
                //send report option is off
                return;
            }

            // lastError is updated even when SendException_Mail sent nothing because the machine
            // was offline. The same error is therefore not retried once the connection returns.
            if (error.ToString() != lastError)
            {
                SendException_Mail(error);
                lastError = error.ToString();
            }
        }

        private static void SendException_Mail(Exception error)
        {
            // With no connection, neither the mail nor the POST is attempted.
            if (!INet.IsConnectedToInternet())
            {
                return;
            }

            string receiver = "bugreport@reports.example";
            string title = "";
            string content = "";
            string appVer = BuildInfo.getVersion();
            string errType = error.GetType().Name;
            string generalInfo = GetGeneralInfo();

            // For version 1.2 and a NullReferenceException, this gives the product name followed
            // by " version 1.2 : NullReferenceException".
            title = Application.ProductName + " version " + appVer + " : " + errType;
            content = generalInfo + "\n\n\n" + error.ToString();

            // Only the mail subject gets the "[BUG_REPORT]" prefix. The title posted below goes
            // without it.
            SendMail(receiver, "[BUG_REPORT] " + title, content);

            // Each value is URL-encoded, so a "+", "&" or "=" in the stack trace or user name stays
            // in its field.
            string postStr = INet.FormBody("mn=YOUR_APP_KEY&app_name={0}&version={1}&ip_addr={2}&content={3}&title={4}&username={5}&domain={6}",
                Application.ProductName,
                appVer,
                INet.Client_IP,
                content,
                title,
                Environment.UserName,
                Environment.UserDomainName);

            INet.SendRequestPost("http://www.reports.example/dtf/bugreport/write.php", postStr);
        }

        /// <summary>
        /// Always yields four newline-terminated lines: user, IP, platform and OS version. Once
        /// pMain is set it adds the external IP, plus the registered e-mail when a licence exists
        /// and reports itself available.
        /// </summary>
        public static string GetGeneralInfo()
        {
            string generalInfo = "+ User : " + Environment.UserDomainName + " / " + Environment.UserName + "\n"
                                + "+ IP : " + INet.Client_IP + "\n"
                                + "+ Platform : " + Environment.OSVersion.Platform + "\n"
                                + "+ OS version : " + Environment.OSVersion.VersionString + "\n";
            if (pMain != null)
            {
                generalInfo += "+ External IP : " + pMain.externalIP + "\n";
                if (pMain.mLicense != null && pMain.mLicense.IsAvailable())
                {
                    generalInfo += "+ Registerd : " + pMain.mLicense.sEmail + "\n";
                }
            }

            return generalInfo;
        }

        public static void SayHello_Web()
        {
            string title = "";
            string content = "";
            string appVer = BuildInfo.getVersion();
            string generalInfo = GetGeneralInfo();

            title = "[SAY_HELLO] " + Application.ProductName + " version " + appVer;
            content = generalInfo + "\n\n\nStarted to use this product.";

            string postStr = string.Format("mn=YOUR_APP_KEY&app_name={0}&version={1}&ip_addr={2}&platform={3}&os={4}&content={5}&title={6}&username={7}&domain={8}",
                Application.ProductName,
                appVer,
                INet.Client_IP,
                Environment.OSVersion.Platform.ToString(),
                Environment.OSVersion.VersionString,
                content,
                title,
                Environment.UserName,
                Environment.UserDomainName);
        }

        /// <summary>
        /// Unlike the bug report, the title already carries the "[SAY_HELLO]" prefix, so the mail
        /// subject and the posted title are the same text.
        /// </summary>
        public static void SayHello_Mail()
        {
            if (!INet.IsConnectedToInternet())
            {
                return;
            }

            string receiver = "bugreport@reports.example";
            string title = "";
            string content = "";
            string appVer = BuildInfo.getVersion();
            string generalInfo = GetGeneralInfo();

            title = "[SAY_HELLO] " + Application.ProductName + " version " + appVer;
            content = generalInfo + "\n\n\nStarted to use this product.";

            SendMail(receiver, title, content);

            string postStr = INet.FormBody("mn=YOUR_APP_KEY&app_name={0}&version={1}&ip_addr={2}&platform={3}&os={4}&content={5}&title={6}&username={7}&domain={8}",
                Application.ProductName,
                appVer,
                INet.Client_IP,
                Environment.OSVersion.Platform.ToString(),
                Environment.OSVersion.VersionString,
                content,
                title,
                Environment.UserName,
                Environment.UserDomainName);

            INet.SendRequestPost("http://www.reports.example/dtf/sayhello/write.php", postStr);
        }

        /// <summary>
        /// Shows the app-starting cursor for the duration of the INet.SendMail call, then puts back
        /// the default cursor.
        /// </summary>
        public static void SendMail(string receiver, string title, string content)
        {
            Cursor.Current = Cursors.AppStarting;

            INet.SendMail(receiver, title, content);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Posts msg with the product name and version to the usage endpoint. It returns quietly
        /// when offline.
        /// </summary>
        public static void SendAppStatic(string msg)
        {
            if (!INet.IsConnectedToInternet())
            {
                //not connected to internet
                return;
            }

            string appVer = BuildInfo.getVersion2();
            string generalInfo = GetGeneralInfo();

            // The version gets a suffix only once the main form exists. For example, "2.0" becomes
            // "2.0(SHAREWARE)" without an available licence, or "2.0(" plus the registered e-mail
            // plus ")" with one.
            if (pMain != null)
            {
                if (pMain.mLicense != null && pMain.mLicense.IsAvailable())
                {
                    appVer += "(" + pMain.mLicense.sEmail + ")";
                }
                else
                {
                    appVer += "(SHAREWARE)";
                }
            }

            string postStr = INet.FormBody("mn=YOUR_APP_KEY&app_name={0}&version={1}&ip_addr={2}&content={3}&username={4}&domain={5}",
                Application.ProductName,
                appVer,
                INet.Client_IP,
                msg,
                Environment.UserName,
                Environment.UserDomainName);

            INet.SendRequestPost("http://www.reports.example/dtf/appstat/write.php", postStr);
        }
    }
}
