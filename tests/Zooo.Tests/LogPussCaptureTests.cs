/*
 * Runs live capture in the log viewer against the device files under StubEnv.DeviceDir. Log
 * appends a threadtime line to the device's main buffer, and the viewer copies what adb reads into
 * a capture file and into its list. Started opens a viewer, logs one line, starts capture and
 * waits until the view holds every line of the capture file, so each test begins in step. Done
 * closes the viewer and deletes the capture file only when its name marks it as one the viewer
 * created.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Lorleno;
using Xunit;

/// <summary>
/// Live capture in the log viewer as the main window opens it: START, PAUSE, STOP, Clear, TAIL
/// and the log type, against the stand-in device.
/// </summary>
[Collection("Zooo")]
public class LogPussCaptureTests
{
    readonly ZoooFixture zooo;
    public LogPussCaptureTests(ZoooFixture zooo) { this.zooo = zooo; }

    static void Click(BnLogPussForm f, string handler) { ZoooFixture.Click(f, handler); }

    static BnLogPussItem[] Shown(BnLogPussForm f)
    {
        // mVisibleIndices holds the indices of items that pass the filters. Take keeps only as
        // many as the list view currently shows, and each index is looked up through the form's
        // indexer.
        return ZoooFixture.Get<ArrayList>(f, "mVisibleIndices").Cast<int>().Take(f.lvList.VirtualListSize).Select(i => f[i]).ToArray();
    }

    static bool AdbRunning(BnLogPussForm f)
    {
        return ZoooFixture.Get<System.ComponentModel.BackgroundWorker>(f, "bgwAdb").IsBusy;
    }

    static string Buffer(string name) { return Path.Combine(StubEnv.DeviceDir, "logs", name); }

    static void Log(string tag, string msg)
    {
        // The line carries the current time as MM-dd HH:mm:ss.fff, pid 4242, tid 4243 and priority
        // I, in the threadtime layout the viewer parses.
        File.AppendAllText(Buffer("main"), DateTime.Now.ToString("MM-dd HH:mm:ss.fff") + "  4242  4243 I " + tag + ": " + msg + "\n");
    }

    static string ReadShared(string path)
    {
        // FileShare.ReadWrite lets this open the capture file while the viewer still has it open
        // for writing.
        using (StreamReader r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            return r.ReadToEnd();
    }

    /// <summary>
    /// A new viewer from the main window's Log Viewer button, on the stand-in device.
    /// </summary>
    BnLogPussForm Viewer(string device = null)
    {
        StubEnv.Adb("devices");
        zooo.Main.tsbLogCatFilter_Click(null, null);
        BnLogPussForm f = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        f.setCurrentDevice(device ?? File.ReadAllText(Path.Combine(StubEnv.DeviceDir, "serial")).Trim());
        return f;
    }

    BnLogPussForm Started(int logType = 0)
    {
        BnLogPussForm f = Viewer();
        f.tscbLogType.SelectedIndex = logType;
        Log("CapStart", "before start");
        Click(f, "tsbStart_Click");
        Assert.True(f.IsRecording);
        // More than one line, and the same count as the non-empty lines of the capture file, means
        // the whole file is in the view, including the line just logged.
        Assert.True(StubEnv.PumpUntil(() => f.Length > 1 && f.Length == ReadShared(f.logFile).Split('\n').Count(l => l.Length > 0)));
        return f;
    }

    static void Done(BnLogPussForm f)
    {
        string file = f.logFile;
        f.Close();
        // Pumping for 200 ms lets the close finish before the file is deleted. Files the viewer
        // did not name with PussADB_ are left for their own test to remove.
        StubEnv.PumpUntil(() => false, 200);
        if (file.Contains("PussADB_")) File.Delete(file);
    }

    [Fact]
    public void Start_CapturesDeviceLogIntoFileAndShowsNewLinesThroughFilters()
    {
        BnLogPussForm f = Started();
        // Capture files are named with an eight-digit date, a six-digit time and, for log type 0,
        // the suffix mainsys.
        Assert.Matches(@"PussADB_\d{8}_\d{6}_mainsys\.log$", f.logFile);
        Assert.Equal("before start", f[f.Length - 1].msg);
        f.setFilter("", "", "CapStart|CapShow", "", "", "", "", "");
        // The third setFilter argument is the tag show list. The wait covers the filter being
        // applied to the lines already held.
        Assert.True(StubEnv.PumpUntil(() => f.sTagShow == "CapStart|CapShow" && Shown(f).Length > 0 && Shown(f).All(i => i.tag == "CapStart")));

        Log("CapShow", "wanted line");
        Log("CapHide", "unwanted line");
        // Waiting until the hidden line is the last item means both new lines have arrived, so the
        // last shown line must be the wanted one.
        Assert.True(StubEnv.PumpUntil(() => f[f.Length - 1] != null && f[f.Length - 1].msg == "unwanted line"));
        Assert.Equal("wanted line", Shown(f).Last().msg);
        Assert.All(Shown(f), i => Assert.Contains(i.tag, new[] { "CapStart", "CapShow" }));
        Assert.Contains("unwanted line", ReadShared(f.logFile));
        Click(f, "tsbStop_Click");
        Done(f);
    }

    [Fact]
    public void Pause_HoldsTheViewWhileCaptureGoesOn()
    {
        BnLogPussForm f = Started();
        Click(f, "tsbPause_Click");
        // During the pause the capture file keeps growing, while Length stays at this count even
        // after a further 700 ms.
        int held = f.Length;
        Log("CapPause", "during pause");
        Assert.True(StubEnv.PumpUntil(() => ReadShared(f.logFile).Contains("during pause")));
        StubEnv.PumpUntil(() => false, 700);
        Assert.Equal(held, f.Length);

        Click(f, "tsbPause_Click");
        Assert.True(StubEnv.PumpUntil(() => f.Length > held && f[f.Length - 1].msg == "during pause"));
        Click(f, "tsbStop_Click");
        Done(f);
    }

    [Fact]
    public void Stop_EndsAdbAndLeavesTheCaptureFileOpenAsALog()
    {
        BnLogPussForm f = Started();
        Log("CapStop", "before stop");
        Assert.True(StubEnv.PumpUntil(() => f[f.Length - 1].msg == "before stop"));

        Click(f, "tsbStop_Click");
        Assert.False(f.IsRecording);
        Assert.True(StubEnv.PumpUntil(() => !AdbRunning(f)));
        Log("CapStop", "after stop");
        StubEnv.PumpUntil(() => false, 700);
        Assert.DoesNotContain("after stop", ReadShared(f.logFile));
        // Once stopped, the window title is the capture file's name, and opening that file again
        // gives the same lines.
        Assert.Equal(Path.GetFileName(f.logFile), f.Text);

        zooo.Main.tsbLogCatFilter_WithFiles(new[] { f.logFile });
        BnLogPussForm again = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.Equal(f.Length, again.Length);
        Assert.Equal("before stop", again[again.Length - 1].msg);
        again.Close();
        Done(f);
    }

    [Fact]
    public void Clear_EmptiesTheViewAndTheChosenTypesDeviceBuffers()
    {
        BnLogPussForm f = Started();
        Click(f, "tsbClear_Click");
        Assert.True(StubEnv.PumpUntil(() => f.Length == 0 && f.lvList.VirtualListSize == 0));
        Assert.Equal(0, new FileInfo(Buffer("main")).Length);

        Log("CapClear", "after clear");
        Assert.True(StubEnv.PumpUntil(() => f.Length == 1));
        Assert.Equal("after clear", Shown(f).Single().msg);
        Assert.Contains("before start", ReadShared(f.logFile));
        Click(f, "tsbStop_Click");

        // Only the chosen type's buffers are cleared; the kernel log has none.
        f.tscbLogType.SelectedIndex = 3;
        // Type 3 clears the radio buffer and type 5 clears nothing, so the main buffer keeps the
        // line logged after the first clear. Type 0 is set back because the choice is saved for
        // later viewers.
        Click(f, "tsbClear_Click");
        f.tscbLogType.SelectedIndex = 5;
        Click(f, "tsbClear_Click");
        f.tscbLogType.SelectedIndex = 0;
        Assert.Equal(0, new FileInfo(Buffer("radio")).Length);
        Assert.Contains("after clear", File.ReadAllText(Buffer("main")));
        Done(f);
    }

    [Fact]
    public void Tail_FollowsAFileAppendedToByHand()
    {
        string path = Path.Combine(Path.GetTempPath(), "logpuss-tail-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".log");
        File.WriteAllText(path, "07-30 11:55:55.953  1936  3160 E File    : one\n07-30 11:55:55.954  1936  3160 I File    : two\n");
        zooo.Main.tsbLogCatFilter_WithFiles(new[] { path });
        BnLogPussForm f = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.Equal(2, f.Length);

        Click(f, "tsbTail_Click");
        File.AppendAllText(path, "07-30 11:55:56.000  1936  3160 W File    : three\n07-30 11:55:56.001  1936  3160 W File    : four\n");
        Assert.True(StubEnv.PumpUntil(() => f.Length == 4 && Shown(f).Length == 4));
        Assert.Equal(new[] { "one", "two", "three", "four" }, Shown(f).Select(i => i.msg));
        // Line ids count from 1 in file order and continue across lines read while tailing.
        Assert.Equal(new[] { 1, 2, 3, 4 }, Shown(f).Select(i => i.id));

        Click(f, "tsbTail_Click");
        File.AppendAllText(path, "07-30 11:55:57.000  1936  3160 W File    : five\n");
        StubEnv.PumpUntil(() => false, 700);
        Assert.Equal(4, f.Length);
        Done(f);
        File.Delete(path);
    }

    [Fact]
    public void LogType_PicksWhatTheNextStartCaptures()
    {
        string firstEvent = File.ReadAllLines(Buffer("events"))[0];
        BnLogPussForm f = Viewer();
        f.tscbLogType.SelectedIndex = 4;
        // Picking a type stores its index at once in the SetPuss_LogType setting, which a new
        // viewer reads back.
        Assert.Equal("4", DreamyUtils.Reg.SettingValue_GET("SetPuss_LogType", "0"));

        Click(f, "tsbStart_Click");
        Assert.EndsWith("_events.log", f.logFile);
        Assert.True(StubEnv.PumpUntil(() => Shown(f).Any(i => i.orgStr == firstEvent)));
        Assert.DoesNotContain(Enumerable.Range(0, f.Length).Select(i => f[i]), i => i.tag == "Zygote");
        Click(f, "tsbStop_Click");
        Assert.Equal(4, f.tscbLogType.SelectedIndex);

        BnLogPussForm next = Viewer();
        Assert.Equal(4, next.tscbLogType.SelectedIndex);
        next.tscbLogType.SelectedIndex = 0;
        next.Close();
        Done(f);
    }

    [Fact]
    public void Start_OnADeviceThatIsGone_StopsByItself()
    {
        BnLogPussForm f = Viewer("NO_SUCH_DEVICE");
        f.tscbLogType.SelectedIndex = 0;
        Click(f, "tsbStart_Click");
        // With a serial the device does not know, capture ends on its own and reads no lines.
        Assert.True(StubEnv.PumpUntil(() => !f.IsRecording));
        Assert.Equal(0, f.Length);
        Done(f);
    }
}
