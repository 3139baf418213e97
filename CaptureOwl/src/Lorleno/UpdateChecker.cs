/*
 * Checks at most once per day for a newer build. CheckUpdate compares today's date with the stored
 * UpdateDate setting and, when they differ, runs DoCheckUpdate on a background worker. That worker
 * first tries the first-contact greeting and repeats it on later checks until it succeeds. It then
 * records today's date, asks the update service whether a build newer than BuildInfo.buildNo
 * exists, and offers to open the download page.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

namespace Lorleno
{
   class UpdateChecker
   {
      private const String VERSION_URL = "http://www.updates.example/dtf/update/app_update_info.php?mn=YOUR_APP_ID";

      private String APP_NAME = "";

      public UpdateChecker()
      {
         APP_NAME = Application.ProductName;
      }

      public void CheckUpdate()
      {
         // update check one per a day.
         String aNow = System.DateTime.Now.ToString("yyyy_MM_dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
         // The date string is formatted with the invariant culture, so it compares equal to the
         // stored one regardless of regional settings.
         String aDate = DreamyUtils.Reg.SettingValue_GET("UpdateDate", "1980_02_22");
         
         try
         {
            if (aNow.Length > 0 && aDate.Length > 0 && aNow == aDate)
               return;
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.ToString());
         }

         BackgroundWorker m_BackgroundUpdate = new BackgroundWorker();
         // On a fresh worker, removing before adding has no effect; it leaves exactly one DoWork
         // handler.
         m_BackgroundUpdate.DoWork -= new DoWorkEventHandler(DoCheckUpdate);
         m_BackgroundUpdate.DoWork += new DoWorkEventHandler(DoCheckUpdate);
         m_BackgroundUpdate.WorkerSupportsCancellation = true;
         m_BackgroundUpdate.RunWorkerAsync();
      }

      private void DoCheckUpdate(Object sender, DoWorkEventArgs e)
      {
         //첫 실행인가?
         String firstContact = DreamyUtils.Reg.SettingValue_GET("FirstContact", System.Boolean.TrueString);
         if (firstContact == System.Boolean.TrueString)
         {
            // The flag is cleared only when OnFirstContact reports success, so a start while
            // offline retries on a later check.
            if (OnFirstContact())
               DreamyUtils.Reg.SettingValue_SET("FirstContact", System.Boolean.FalseString);
         }

         // remember last update check date
         String aNow = System.DateTime.Now.ToString("yyyy_MM_dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
         // The date is saved before the network check, so a failed or declined check is not
         // repeated the same day.
         DreamyUtils.Reg.SettingValue_SET("UpdateDate", aNow);

         String appURL = "";
         String appVer = "";
         String newVerNotes = null;
         String extraInfo1 = null;
         String extraInfo2 = null;
         String extraInfo3 = null;

         // check update
         if (DreamyUtils.MyUpdate.IsUpdateAvailable2(APP_NAME, VERSION_URL, BuildInfo.buildNo, ref appVer, ref appURL, ref newVerNotes, ref extraInfo1, ref extraInfo2, ref extraInfo3))
         {
            // The Korean prompt shows the current version, the new version and the change notes;
            // answering Yes opens appURL.
            if (MessageBox.Show("새로운 버전이 나왔습니다. 다운 받을까요?" +
                                 "\n\n - 현재버전: " + BuildInfo.getVersion2() +
                                 "\n - 신규버전: " + appVer +
                                 "\n\n[수정사항]\n" + newVerNotes, 
                                 "업데이트 가능", MessageBoxButtons.YesNo) 
               == DialogResult.Yes)                
            {
               DreamyUtils.INet.visitHomepage(appURL);
            }
         }
      }

      private Boolean OnFirstContact()
      {
         // Returns true only after both greeting calls have run while connected.
         if (DreamyUtils.INet.IsConnectedToInternet())
         {
            Program.SayHello_Mail();
            Program.SayHello_Web();

            return true;
         }

         return false;
      }
   }
}
