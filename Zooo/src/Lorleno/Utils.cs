/*
 * Helpers for a Windows Forms app: checking whether an executable can be launched, extracting and
 * creating zip archives with DotNetZip, restarting the app, and showing a localized info box. The
 * members share no state apart from the ADB_EXE name. Each zip helper opens its own archive, logs
 * any exception to the console and reports success as a bool instead of throwing.
 */
using System;
using System.Diagnostics;

using System.Windows.Forms;

using DreamyUtils;
using Ionic.Zip;


namespace Lorleno
{
    public static class Utils
    {
        public static string ADB_EXE = "adb.exe";

        /// <summary>
        /// Probes by actually starting exeFile with redirected streams and no window, then calling
        /// Close, which releases the handle but does not stop the started process.
        /// </summary>
        public static bool IsExeFileOnPath(string exeFile)
        {
            Process cmd = new Process();
            ProcessStartInfo cmdStartInfo = new ProcessStartInfo();

            cmdStartInfo.UseShellExecute = false;
            cmdStartInfo.RedirectStandardInput = true;
            cmdStartInfo.RedirectStandardOutput = true;
            cmdStartInfo.RedirectStandardError = true;
            cmdStartInfo.CreateNoWindow = true;
            cmdStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            cmdStartInfo.FileName = exeFile;

            cmd.EnableRaisingEvents = false;
            cmd.StartInfo = cmdStartInfo;

            try {
                cmd.Start();
                cmd.Close();
            }
            catch (System.ComponentModel.Win32Exception ex) {
                Console.WriteLine(ex.Message);
                // Win32 error 2 is file-not-found and is the only case that returns false; any
                // other failure is logged and still counts as present.
                if (ex.NativeErrorCode == 2)
                    return false;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            return true;
        }

        public static bool Unzip(String zipFile, String unpackDir)
        {
            try {
                using (ZipFile zip = new ZipFile(zipFile)) {
                    foreach (ZipEntry e in zip) {
                        // Files already in unpackDir are overwritten without prompting.
                        e.Extract(unpackDir, ExtractExistingFileAction.OverwriteSilently);
                    }
                }

                return true;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        public static bool Unzip_OneFile(String zipFile, String filename, String unpackDir)
        {
            try {
                using (ZipFile zip = new ZipFile(zipFile)) {
                    foreach (ZipEntry e in zip) {
                        // The match on the entry's stored name is exact and case-sensitive, and
                        // only the first matching entry is extracted.
                        if (e.FileName == filename) {
                            e.Extract(unpackDir, ExtractExistingFileAction.OverwriteSilently);
                            return true;
                        }
                    }
                }

            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

            // Reached when no entry matched or when an exception was caught.
            return false;
        }

        public static bool Zip(String zipFile, String[] filelist)
        {
            try {
                using (ZipFile zip = new ZipFile()) {
                    foreach (String s in filelist) {
                        zip.AddFile(s);
                    }
                    // An exception from any AddFile skips Save, so no archive is written and false
                    // is returned.
                    zip.Save(zipFile);
                }

                return true;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        public static void RestartApp()
        {
            // The restart request is made before Application.Exit, while this process is still
            // running.
            App.RestartApp(Process.GetCurrentProcess().Id, "Zooo.exe");
            Application.Exit();
        }

        public static void ShowMessageBoxSimple(String title, String msgKor, String msgEng)
        {
            String msg = msgKor;
            // Korean text is the default; English replaces it only when Str reports a non-Korean
            // system.
            if (!Str.IsKoreanSystem())
                msg = msgEng;

            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
