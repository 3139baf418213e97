/*
 * Runs external programs, mostly adb, with hidden windows and redirected standard streams, and
 * either returns their output or writes it to a file. The single shared instance from GetInstance
 * holds mProcess, the most recently started process. Kill and AdbLogcatStop act on that process
 * from other calls. Execute and AdbLogcat block until the child's output ends. AdbLogcatAsync
 * blocks until the child exits, while AdbOutputHandler appends each output line to
 * fileStreamOutput. When an executable cannot be found at start, a localized message box asks the
 * user to check PATH.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Lorleno
{
   class ShellLib
   {
      /// <summary>
      /// Each run method sets this field, and Kill and AdbLogcatAsync clear it. A newer call
      /// overwrites it, so Kill reaches only the latest process.
      /// </summary>
      private Process mProcess;

      private static ShellLib _shellLib = new ShellLib();
      /// <summary>
      /// This is a bare file name resolved when the process starts, which is why the not-found
      /// message points the user at PATH.
      /// </summary>
      public static String ADB_EXE = "adb.exe";

      public ShellLib()
      {
      }

      public static ShellLib GetInstance()
      {
         return _shellLib;
      }

      /// <summary>
      /// sArg is passed to cmd.exe verbatim; AdbLogcat shows the form with the /c prefix.
      /// </summary>
      public void ExecuteCMD(String sArg, out String sResult, out String sError)
      {
         Execute("cmd.exe", sArg, out sResult, out sError);
      }

      public void Execute(String exeFile, String sArg, out String sResult, out String sError)
      {
         // Kill() may drop mProcess from another thread; this call keeps to the process it started.
         Process process = mProcess = new Process();

         // Prepare the process to run
         ProcessStartInfo start = new ProcessStartInfo();

         start.UseShellExecute = false;
         start.RedirectStandardInput = true;
         start.RedirectStandardOutput = true;
         start.RedirectStandardError = true;
         start.CreateNoWindow = true;

         start.WindowStyle = ProcessWindowStyle.Hidden;

         // Enter in the command line arguments, everything you would enter after the executable name itself
         start.FileName = exeFile;
         start.Arguments = sArg;

         // Nothing here listens for the Exited event, so event raising stays off
         process.EnableRaisingEvents = false;
         // Set the Process object created to use the information
         // contained in the ProcessStartInfo instance
         process.StartInfo = start;

         // Start the process
         try
         {
            process.Start();
         }
         catch (System.ComponentModel.Win32Exception winEx)
         {
            // Code 2 is the case the message treats as a missing executable; other start failures
            // show no message box.
            if (winEx.NativeErrorCode == 0x2)
            {
               String sMsg = exeFile + " 파일을 찾을 수 없습니다. 환경변수 PATH에 경로가 추가되어 있는지 확인해 주세요. " + 
                              "\r\nex. adb.exe  ☞ C:\\android-sdk\\platform-tools\\\r\n" + 
                              "    aapt.exe ☞ C:\\android-sdk\\build-tools\\android-4.4.2\\";

               // The message is Korean by default and replaced with English when the system is not
               // Korean.
               if (!DreamyUtils.Str.IsKoreanSystem())
                  sMsg = "Cannot find " + exeFile + ". Please check whether environment variable PATH has correct path." +
                          "\r\nex. adb.exe  ☞ C:\\android-sdk\\platform-tools\\\r\n" +
                          "    aapt.exe ☞ C:\\android-sdk\\build-tools\\android-4.4.2\\";
               
               MessageBox.Show(sMsg, 
                                 "Caution",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            sResult = "";
            sError = "error occurs: " + winEx.ToString();
         }
         catch (Exception ex)
         {
            sResult = "";
            sError = "error occurs: " + ex.ToString();
         }

         try
         {
            // Standard error is read alongside, so a child that fills it first does not block.
            System.Threading.Tasks.Task<String> error = process.StandardError.ReadToEndAsync();
            // ReadToEnd returns once the child closes its output, which lets the call finish
            // without a separate WaitForExit.
            sResult = process.StandardOutput.ReadToEnd();
            sError = error.Result;
         }
         catch (Exception _ex)
         { 
            sResult = "";
            sError = "error occurs: " + _ex.ToString();
         }

         process.Close();
      }

      public void ExecueteADB(String sArg, out String sResult, out String sError)
      {
         Execute(ADB_EXE, sArg, out sResult, out sError);
      }

      public void AdbLogcat(String sArg, out String sResult, out String sError)
      {
         // The process is held only in mProcess, which is how AdbLogcatStop reaches its standard
         // input.
         mProcess = new Process();

         // Prepare the process to run
         ProcessStartInfo start = new ProcessStartInfo();

         start.UseShellExecute = false;
         start.RedirectStandardInput = true;
         start.RedirectStandardOutput = true;
         start.RedirectStandardError = true;
         start.CreateNoWindow = true;

         start.WindowStyle = ProcessWindowStyle.Hidden;

         // Enter in the command line arguments, everything you would enter after the executable name itself
         start.FileName = "cmd.exe";
         // The command runs through cmd.exe. For example, sArg "logcat -c" becomes "/c adb.exe
         // logcat -c", and cmd.exe exits once adb does.
         start.Arguments = "/c " + ADB_EXE + " " + sArg;

         // Nothing here listens for the Exited event, so event raising stays off
         mProcess.EnableRaisingEvents = false;
         // Set the Process object created to use the information
         // contained in the ProcessStartInfo instance
         mProcess.StartInfo = start;

         // Start the process
         mProcess.Start();

         try
         {
            // Standard output is read to the end before standard error. Only the error text is
            // returned, and sResult is always empty here.
            String _sResult = mProcess.StandardOutput.ReadToEnd();
            String _sError = mProcess.StandardError.ReadToEnd();

            sResult = "";
            sError = _sError;
         }
         catch (Exception _ex)
         {
            sResult = "";
            sError = "error occurs: " + _ex.ToString();
         }

         // Wait for the process to exit
         mProcess.WaitForExit();

         mProcess.Close();
      }

      public void AdbLogcatStop()
      {
         if (mProcess == null)
            return;

         // Writes two lines, each holding the \x3 control character, to the child's redirected
         // input. It then blocks until the child exits and releases it.
         StreamWriter myStreamWriter = mProcess.StandardInput;
         myStreamWriter.WriteLine("\x3");
         myStreamWriter.WriteLine("\x3");

         // Wait for the process to exit
         mProcess.WaitForExit();

         mProcess.Close();
      }

      public void Kill()
      {
         if (mProcess != null)
         {
            try
            {
               // Only a still-running process is killed; any exception, including one from an
               // already closed process, is written to the console.
               if (!mProcess.HasExited)
               {
                  // The call that started the process reads what is left and closes it.
                  mProcess.Kill();
               }
            }
            catch (Exception ex)
            {
               Console.WriteLine(ex.Message);
            }
            finally
            {
               // The field is cleared in every case, so a repeated Kill does nothing and
               // AdbLogcatStop returns early.
               mProcess = null;
            }
         }
      }

      /// <summary>
      /// This is the output file of the current AdbLogcatAsync run. AdbOutputHandler writes to it
      /// from the output-reading thread, and AdbLogcatAsync closes it after the process ends.
      /// </summary>
      FileStream fileStreamOutput;

      public void AdbLogcatAsync(String sArg, String sOutfile, out String sResult, out String sError)
      {
         Process process = mProcess = new Process();

         // Prepare the process to run
         ProcessStartInfo start = new ProcessStartInfo();

         start.UseShellExecute = false;
         start.RedirectStandardInput = true;
         start.RedirectStandardOutput = true;
         start.RedirectStandardError = true;
         start.CreateNoWindow = true;

         start.WindowStyle = ProcessWindowStyle.Hidden;

         // Enter in the command line arguments, everything you would enter after the executable name itself
         start.FileName = ADB_EXE;
         start.Arguments = sArg;

         // Once BeginOutputReadLine starts asynchronous reading, every output line is passed to
         // AdbOutputHandler.
         mProcess.OutputDataReceived += new DataReceivedEventHandler(AdbOutputHandler);

         // FileMode.Create truncates any existing file, so each run starts with an empty file. The
         // file is opened before the start attempt, so a failed start still leaves an empty file
         // behind.
         fileStreamOutput = new FileStream(sOutfile, FileMode.Create);

         // Set the Process object created to use the information
         // contained in the ProcessStartInfo instance
         mProcess.StartInfo = start;

         // Start the process
         try
         {
            mProcess.Start();
            process.BeginOutputReadLine();
         }
         catch (System.ComponentModel.Win32Exception winEx)
         {
            if (winEx.NativeErrorCode == 0x2)
            {
               String s = start.FileName + " 파일을 찾을 수 없습니다. 환경변수 PATH에 경로가 추가되어 있는지 확인해 주세요. " +
                           "\r\n(ex. C:\\Android\\android-sdk-windows\\platform-tools\\)";

               if (!DreamyUtils.Str.IsKoreanSystem())
                  s = "Cannot find " + start.FileName + ". Please check whether environment variable PATH has correct path." +
                      "\r\n(ex. C:\\Android\\android-sdk-windows\\platform-tools\\)";
               
               MessageBox.Show(s, "Caution",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Console.WriteLine(winEx.ToString());
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.ToString());
         }

         // Kill() from another thread may drop mProcess while this waits.
         try { process.WaitForExit(); process.Close(); } catch (Exception) { }
         // Clears the shared field even if Kill already did, then flushes and closes the file that
         // the handler wrote to.
         mProcess = null;
         fileStreamOutput.Flush();
         fileStreamOutput.Close();

         // Both outputs are always empty; this call's results exist only in the file.
         sResult = "";
         sError = "";
      }

      private void AdbOutputHandler(Object sendingProcess, DataReceivedEventArgs outLine)
      {
         // Each non-empty line is written as its UTF-8 bytes plus one newline byte, so "abc" takes
         // 3+1=4 bytes. Empty lines are skipped, as is the null that marks end of stream, so blank
         // lines never reach the file.
         byte[] bNewLine = new byte[1] { 0x0a };
         Encoding enc = Encoding.UTF8;

         if (!String.IsNullOrEmpty(outLine.Data))
         {
            try
            {
               byte[] bDest = enc.GetBytes(outLine.Data);

               fileStreamOutput.Write(bDest, 0, bDest.Length);
               fileStreamOutput.Write(bNewLine, 0, 1);
               // Flushing after every line keeps the file current while the process is still
               // running.
               fileStreamOutput.Flush();
            }
            catch (Exception ex)
            {
               Console.WriteLine(ex.ToString());
            }
         }
      }

      private void AdbOutputHandler2(Object sendingProcess, DataReceivedEventArgs outLine)
      {
         if (!String.IsNullOrEmpty(outLine.Data))
         {
            try
            {
               // Uses the system's default code page and adds no separator, so consecutive lines
               // run together in the file.
               byte[] bDest = System.Text.Encoding.Default.GetBytes(outLine.Data);

               fileStreamOutput.Write(bDest, 0, bDest.Length);
               fileStreamOutput.Flush();
            }
            catch (Exception ex)
            {
               Console.WriteLine(ex.ToString());
            }
         }
      }
   }
}
