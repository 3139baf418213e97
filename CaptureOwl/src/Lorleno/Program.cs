/*
 * Starts the Windows Forms app and reports crashes and first use by mail and by HTTP POST. Main
 * sets the registry app name and installs two unhandled-exception handlers, then runs the main
 * form. Both handlers go through SendException, which skips a report whose text equals the
 * previous one and otherwise mails it and posts it. GetGeneralInfo builds the user, IP and
 * platform block for the hello reports. SayHello_Mail both mails and posts, while SayHello_Web
 * only posts.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Lorleno
{
   static class Program
   {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // Reg builds its key path Software\Lorleno\AppName from this, so it must be set before
         // any setting is read or written.
         DreamyUtils.Reg.AppName = Application.ProductName;
         
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         
         // ThreadException receives exceptions from Windows Forms message handling, and the
         // AppDomain event receives exceptions no handler caught, so both paths produce a report.
         Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
         AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

         Application.Run(new CaptureOwlForm());
      }

      /// <summary>
      /// Starts empty, so the first exception, whose text is never empty, is always reported.
      /// </summary>
      private static String lastError = "";

      private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
      {
         SendException(e.Exception);
      }

      private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
      {
         SendException((Exception)e.ExceptionObject);
      }

      private static void SendException(Exception error)
      {
         // The full text, stack trace included, is compared. An exception repeated from the same
         // place is sent once, but any different exception in between lets it be sent again.
         if (error.ToString() != lastError)
         {
            SendException_Mail(error);
            // This is set even when SendException_Mail returned early for lack of a connection, so
            // that exception is not tried again while it keeps repeating.
            lastError = error.ToString();
         }
      }

      private static void SendException_Mail(Exception error)
      {
         if (!DreamyUtils.INet.IsConnectedToInternet())
            return;

         String receiver = "bugreport.bot@mail.example";
         String title = "";
         String content = "";

         String sVer = BuildInfo.getVersion();
         String sErr = error.GetType().Name;
         // The placeholders are used out of order: {3} is the platform and {2} the OS version. The
         // text therefore lists the platform before the version, e.g. "+Platform : Win32NT" then
         // "+OS version : …".
         String sUser = String.Format("+User : {0} / {1}\r\n+Platform : {3}\r\n+OS version : {2}",
                                       Environment.UserDomainName, Environment.UserName, 
                                       Environment.OSVersion.VersionString, Environment.OSVersion.Platform.ToString());

         title = Application.ProductName + " version " + sVer + " : " + sErr;
         // The mail body is the user block, three line breaks, then the exception's full text with
         // its stack trace. The same title and content go into the POST below.
         content = sUser + "\n\n\n" + error.ToString();
         SendMail(receiver, "[BUG_REPORT] " + title, content);

         // http post
         String post_param = DreamyUtils.INet.FormBody("mn=YOUR_APP_ID&app_name={0}&version={1}&ip_addr={2}&content={3}&title={4}&username={5}&domain={6}",
                                             Application.ProductName, sVer,
                                             DreamyUtils.INet.Client_IP,
                                             content, title, Environment.UserName, Environment.UserDomainName);

         DreamyUtils.INet.SendRequestPost("http://www.updates.example/dtf/bugreport/write.php", post_param);
      }

      public static String GetGeneralInfo()
      {
         String info = "+ User : " + Environment.UserDomainName + " / " + Environment.UserName +
                         "\n+ IP : " + DreamyUtils.INet.Client_IP +
                         "\n+ Platform : " + Environment.OSVersion.Platform.ToString() +
                         "\n+ OS version : " + Environment.OSVersion.VersionString + "\n";
         return info;
      }

      public static void SayHello_Mail()
      {
         if (!DreamyUtils.INet.IsConnectedToInternet())
            return;

         String receiver = "bugreport.bot@mail.example";
         String title = "";
         String content = "";

         String sVer = BuildInfo.getVersion();
         String sUser = GetGeneralInfo();
         
         title = "[SAY_HELLO] " + Application.ProductName + " version " + sVer;
         content = sUser + "\n\n\nStarted to use this product.";
         SendMail(receiver, title, content);

         String post_param = DreamyUtils.INet.FormBody("mn=YOUR_APP_ID&app_name={0}&version={1}&ip_addr={2}&platform={3}&os={4}&content={5}&title={6}&username={7}&domain={8}",
                                             Application.ProductName, sVer,
                                             DreamyUtils.INet.Client_IP,
                                             Environment.OSVersion.Platform.ToString(), Environment.OSVersion.VersionString,
                                             content, title, Environment.UserName, Environment.UserDomainName);

         DreamyUtils.INet.SendRequestPost("http://www.updates.example/dtf/sayhello/write.php", post_param);
      }

      public static void SendMail(String receiver, String title, String content)
      {        
         // The cursor shows AppStarting only while INet.SendMail runs and returns to Default after
         // it.
         Cursor.Current = Cursors.AppStarting;
         DreamyUtils.INet.SendMail(receiver, title, content);
         Cursor.Current = Cursors.Default;
      }

      /// <summary>
      /// Unlike SayHello_Mail, this has no connection check and sends no mail; it only posts the
      /// same hello fields.
      /// </summary>
      public static void SayHello_Web()
      {
         String title = "";
         String content = "";

         String sVer = BuildInfo.getVersion();
         String sUser = GetGeneralInfo();

         title = "[SAY_HELLO] " + Application.ProductName + " version " + sVer;
         content = sUser + "\n\n\nStarted to use this product.";

         String post_param = DreamyUtils.INet.FormBody("mn=YOUR_APP_ID&app_name={0}&version={1}&ip_addr={2}&platform={3}&os={4}&content={5}&title={6}&username={7}&domain={8}",
                                             Application.ProductName, sVer,
                                             DreamyUtils.INet.Client_IP,
                                             Environment.OSVersion.Platform.ToString(), Environment.OSVersion.VersionString,
                                             content, title, Environment.UserName, Environment.UserDomainName);

         DreamyUtils.INet.SendRequestPost("http://www.updates.example/dtf/sayhello/write.php", post_param);
      }
   }

}
