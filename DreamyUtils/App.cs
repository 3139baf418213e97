using System;
using System.Diagnostics;
using System.IO;

namespace DreamyUtils
{
    public static class App
    {
        /// <summary>
        /// Starts exeName from the program's folder; the caller with process id pid then exits.
        /// </summary>
        public static void RestartApp(int pid, string exeName)
        {
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName));
            info.UseShellExecute = false;
            Process.Start(info);
        }

        public static bool IsProcessOpen(string name)
        {
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    if (string.Equals(process.ProcessName, name, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
                catch (InvalidOperationException)
                {
                }
            }
            return false;
        }
    }
}
