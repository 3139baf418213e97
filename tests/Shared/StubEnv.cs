using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Puts the stand-ins of stubs/ first on PATH and gives each test run a fresh stand-in device.
/// </summary>
public static class StubEnv
{
    public static readonly string RepoDir;
    public static readonly string StubsDir;
    public static readonly string DeviceDir;

    static StubEnv()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        RepoDir = dir;
        StubsDir = Path.Combine(dir, "stubs");
        DeviceDir = Path.Combine(Path.GetTempPath(), "zooo-test-device-" + Process.GetCurrentProcess().Id);
        Environment.SetEnvironmentVariable("PATH", StubsDir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("ADB_STUB_DEVICE", DeviceDir);
    }

    public static void Init()
    {
    }

    /// <summary>
    /// Runs the message loop until done() holds or the time is up; returns done().
    /// </summary>
    public static bool PumpUntil(Func<bool> done, int timeoutMs = 10000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < timeoutMs)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return done();
    }

    /// <summary>
    /// Runs the stand-in adb with the given arguments and returns its output.
    /// </summary>
    public static string Adb(string args)
    {
        ProcessStartInfo info = new ProcessStartInfo("adb.exe", args);
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        using (Process p = Process.Start(info))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
