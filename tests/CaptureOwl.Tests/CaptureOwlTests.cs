using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorleno;
using Xunit;

/// <summary>
/// CaptureOwl's jobs through CaptureOwlForm as Program.Main starts it, against the adb stand-in.
/// </summary>
public class CaptureOwlTests
{
    static readonly string Serial;
    static readonly string Dev;

    static CaptureOwlTests()
    {
        StubEnv.Init();
        // The licence file lives two folders above LocalUserAppDataPath; a data folder of this
        // test run keeps it apart from the user's own.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", StubEnv.DeviceDir + "-data");
        DreamyUtils.Reg.AppName = "CaptureOwl";
        StubEnv.Adb("devices");
        Dev = StubEnv.DeviceDir;
        Serial = File.ReadAllText(Path.Combine(Dev, "serial")).Trim();
    }

    static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    static void Call(object o, string name, params object[] args)
    {
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    static string Log(CaptureOwlForm form)
    {
        return Get<RichTextBox>(form, "rtbText").Text;
    }

    static bool Idle(CaptureOwlForm form)
    {
        return !Get<BackgroundWorker>(form, "bgwAdb").IsBusy && Get<Button>(form, "btnDoit").Enabled;
    }

    static string[] Inputs()
    {
        string file = Path.Combine(Dev, "input.log");
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }

    /// <summary>
    /// Runs act on the next modal window (message box, file dialog) once it is open.
    /// </summary>
    static Timer OnModal(Action<Form> act)
    {
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate
        {
            Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (modal == null)
                return;
            timer.Stop();
            act(modal);
        };
        timer.Start();
        return timer;
    }

    /// <summary>
    /// Queues the key messages that a press of Enter gives the focused control.
    /// </summary>
    static void PressEnter(Control c)
    {
        Assembly swf = typeof(Control).Assembly;
        Type msg = swf.GetType("System.Windows.Forms.Msg");
        MethodInfo post = swf.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public,
            null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
        c.Focus();
        post.Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, 0x100), (IntPtr)Keys.Enter, (IntPtr)1 });
        post.Invoke(null, new object[] { c.Handle, Enum.ToObject(msg, 0x101), (IntPtr)Keys.Enter, (IntPtr)1 });
    }

    static Control Find(Control parent, Func<Control, bool> match)
    {
        foreach (Control c in parent.Controls)
        {
            if (match(c))
                return c;
            Control inner = Find(c, match);
            if (inner != null)
                return inner;
        }
        return null;
    }

    /// <summary>
    /// Starts the form behind the shareware licence, as Zooo's licence dialog leaves it, and
    /// waits for the device list.
    /// </summary>
    static CaptureOwlForm Start()
    {
        Assert.Equal(CheckLicense.REGISTER_NO_ERROR, new CheckLicense().RegisterShareware());
        CaptureOwlForm form = new CaptureOwlForm();
        form.Show();
        ToolStripComboBox devices = Get<ToolStripComboBox>(form, "tscbDevices");
        Assert.True(StubEnv.PumpUntil(() => devices.Items.Contains(Serial) && Idle(form)), Log(form));
        return form;
    }

    static CaptureOwlForm StartConnected()
    {
        CaptureOwlForm form = Start();
        Get<ToolStripComboBox>(form, "tscbDevices").SelectedItem = Serial;
        Get<ToolStripButton>(form, "tsbConnect").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => form.ScreenW == 1080 && Idle(form)), Log(form));
        return form;
    }

    [Fact]
    public void Start_ListsDevices_ConnectReadsScreenSize()
    {
        using (CaptureOwlForm form = Start())
        {
            Assert.Contains("[Shareware version]", Log(form));
            Assert.Contains(">> adb devices", Log(form));

            Get<ToolStripComboBox>(form, "tscbDevices").SelectedItem = Serial;
            ToolStripButton connect = Get<ToolStripButton>(form, "tsbConnect");
            connect.PerformClick();
            Assert.True(StubEnv.PumpUntil(() => form.ScreenH == 1920 && Idle(form)), Log(form));

            Assert.Equal("Release", connect.Text);
            Assert.Equal(Serial, form.curDevice);
            Assert.Contains(">> adb -s " + Serial + " shell wm size", Log(form));
            PictureBox pb = Get<PictureBox>(form, "pbScreen");
            Assert.InRange(pb.Width * 1920.0 / pb.Height, 1075, 1085);
            Assert.Equal("W: 1080 / H: 1920", form.StatusText);

            connect.PerformClick();
            Assert.Equal("", form.curDevice);
            Assert.Equal("Connect", connect.Text);
        }
    }

    [Fact]
    public void Start_WithoutLicence_ShowsMessageAndCloses()
    {
        new CheckLicense().InvalidateLicenseData();
        string caption = null, text = null;
        using (OnModal(m => { caption = m.Text; text = Get<string>(m, "msgbox_text"); m.DialogResult = DialogResult.OK; }))
        using (CaptureOwlForm form = new CaptureOwlForm())
        {
            form.Show();
            Assert.True(StubEnv.PumpUntil(() => form.IsDisposed || !form.Visible));
            Assert.Equal("Information", caption);
            Assert.Contains("zooo", text.ToLower());
        }
    }

    [Fact]
    public void Capture_ShowsSavesAndCopiesTheScreen()
    {
        string saved = Path.Combine(Dev + "-data", "saved.png");
        File.Delete(saved);
        using (CaptureOwlForm form = StartConnected())
        {
            PictureBox pb = Get<PictureBox>(form, "pbScreen");
            Get<Button>(form, "btnRefresh").PerformClick();
            Assert.True(StubEnv.PumpUntil(() => pb.Image != null && Idle(form)), Log(form));
            Assert.Equal(new Size(1080, 1920), pb.Image.Size);
            using (Image pulled = Image.FromFile("PussCap.png"))
                Assert.Equal(new Size(1080, 1920), pulled.Size);
            Assert.Contains(">> adb -s " + Serial + " pull /sdcard/PussCap.png ./PussCap.png", Log(form));
            Assert.False(File.Exists(Path.Combine(Dev, "fs/sdcard/PussCap.png")));

            // Save copies the capture to the file chosen in the dialog. The dialog opens on an
            // empty folder: Mono's file view can deadlock while it draws picture thumbnails.
            string emptyDir = Directory.CreateDirectory(Dev + "-save").FullName;
            DreamyUtils.Reg.SettingValue_SET("RecentFolder", emptyDir);
            using (OnModal(d =>
            {
                Find(d, c => c is ComboBox && c.Visible && c.Enabled && c.Text.StartsWith("PussCap_")).Text = saved;
                ((Button)Find(d, c => c is Button && c.Text == "Save")).PerformClick();
            }))
            {
                Get<Button>(form, "btnSavePic").PerformClick();
            }
            Assert.Equal(File.ReadAllBytes("PussCap.png"), File.ReadAllBytes(saved));

            Get<Button>(form, "btnCopyPic").PerformClick();
            Assert.True(Clipboard.ContainsImage());
            Assert.Contains("Screen image was copied.", Log(form));

            // A landscape screen is shown turned to portrait.
            File.WriteAllText(Path.Combine(Dev, "wm_size"), "1920x1080");
            try
            {
                Get<Button>(form, "btnRefresh").PerformClick();
                Assert.True(StubEnv.PumpUntil(() => Get<Label>(form, "lbRotated").Visible && Idle(form)), Log(form));
                Assert.Equal(new Size(1080, 1920), pb.Image.Size);
            }
            finally
            {
                File.WriteAllText(Path.Combine(Dev, "wm_size"), "1080x1920");
            }
        }
    }

    [Fact]
    public void Capture_Failing_OffersRootingWhichRunsRoot()
    {
        string sdcard = Path.Combine(Dev, "fs/sdcard");
        Directory.Move(sdcard, sdcard + ".off");
        try
        {
            using (CaptureOwlForm form = StartConnected())
            {
                Button rooting = Get<Button>(form, "btnRooting");
                Get<Button>(form, "btnRefresh").PerformClick();
                Assert.True(StubEnv.PumpUntil(() => rooting.Visible && Idle(form)), Log(form));
                Assert.Null(Get<PictureBox>(form, "pbScreen").Image);
                Assert.False(File.Exists("PussCap.png"));

                rooting.PerformClick();
                Assert.True(StubEnv.PumpUntil(() => Log(form).Contains("restarting adbd as root") && Idle(form)), Log(form));
                Assert.Contains("service.adb.root=1", File.ReadAllText(Path.Combine(Dev, "props")));
            }
        }
        finally
        {
            Directory.Move(sdcard + ".off", sdcard);
        }
    }

    [Fact]
    public void RemoteInput_SendsTapsSwipesKeysAndText()
    {
        DreamyUtils.Reg.SettingValue_SET("CaptureOwl", "RecentTextInput", "");
        File.Delete(Path.Combine(Dev, "input.log"));
        using (CaptureOwlForm form = StartConnected())
        {
            PictureBox pb = Get<PictureBox>(form, "pbScreen");
            int w = pb.Width, h = pb.Height;
            Func<int, bool> sent = n => StubEnv.PumpUntil(() => Inputs().Length >= n && Idle(form));

            // Left click: a tap at device coordinates.
            Call(form, "pbScreen_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, w, h, 0));
            Call(form, "pbScreen_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, w, h, 0));
            Assert.True(sent(1), Log(form));
            Assert.Equal("tap 1080 1920", Inputs()[0]);

            // Drag: a swipe from the press to the release point.
            Call(form, "pbScreen_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, 0, h / 2, 0));
            Call(form, "pbScreen_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, w, h / 2, 0));
            Assert.True(sent(2), Log(form));
            Assert.Matches("^swipe 0 9[56][0-9] 1080 9[56][0-9]$", Inputs()[1]);

            // Right click: Back.
            Call(form, "pbScreen_MouseUp", pb, new MouseEventArgs(MouseButtons.Right, 1, w / 2, h / 2, 0));
            Assert.True(sent(3), Log(form));
            Assert.Equal("keyevent KEYCODE_BACK", Inputs()[2]);

            string[] keys = { "btnKeyVolDown", "btnKeyVolUp", "btnKeyPower", "btnKeyAppSwitch", "btnKeyMenu", "btnKeyBack", "btnKeyHome" };
            for (int i = 0; i < keys.Length; i++)
            {
                Get<Button>(form, keys[i]).PerformClick();
                Assert.True(sent(4 + i), Log(form));
            }
            Assert.Equal(new[] { "keyevent KEYCODE_VOLUME_DOWN", "keyevent KEYCODE_VOLUME_UP", "keyevent KEYCODE_POWER",
                "keyevent KEYCODE_APP_SWITCH", "keyevent KEYCODE_MENU", "keyevent KEYCODE_BACK", "keyevent KEYCODE_HOME" },
                Inputs().Skip(3));

            // Enter in the text box sends the text and keeps it in the history.
            FenmeTec.ComboBoxEx text = Get<FenmeTec.ComboBoxEx>(form, "tbTextInput");
            text.Text = "it's me";
            PressEnter(text);
            Assert.True(sent(11), Log(form));
            Assert.Equal("text it's me", Inputs()[10]);
            Assert.Equal("it's me", text.Items[0]);

            // A press that moves a pixel is still a tap, and a straight vertical drag a swipe.
            Call(form, "pbScreen_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, w / 2, h, 0));
            Call(form, "pbScreen_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, w / 2 + 1, h, 0));
            Assert.True(sent(12), Log(form));
            Assert.Matches("^tap 5[0-9][0-9] 1920$", Inputs()[11]);
            Call(form, "pbScreen_MouseDown", pb, new MouseEventArgs(MouseButtons.Left, 1, w / 2, 0, 0));
            Call(form, "pbScreen_MouseUp", pb, new MouseEventArgs(MouseButtons.Left, 1, w / 2, h, 0));
            Assert.True(sent(13), Log(form));
            Assert.Matches("^swipe (5[0-9][0-9]) 0 \\1 1920$", Inputs()[12]);
        }
        using (CaptureOwlForm form = Start())
        {
            Assert.Equal("it's me", Get<FenmeTec.ComboBoxEx>(form, "tbTextInput").Items[0]);
        }
    }

    [Fact]
    public void Batch_RunsEachLineWithoutAdbPrefix_PrintsOutputAndErrors()
    {
        using (CaptureOwlForm form = StartConnected())
        {
            Get<TextBox>(form, "tbCmds").Text = "adb shell echo one\r\n\r\nshell echo two\r\nADB shell nosuchcmd";
            Get<Button>(form, "btnDoit").PerformClick();
            Assert.True(StubEnv.PumpUntil(() => Log(form).Contains("nosuchcmd: not found") && Idle(form)), Log(form));

            string run = ">> adb -s " + Serial + " shell ";
            string[] lines = Log(form).Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToArray();
            Assert.Equal(new[] { run + "echo one", "one", run + "echo two", "two", run + "nosuchcmd", "/system/bin/sh: nosuchcmd: not found" },
                lines.Skip(Array.IndexOf(lines, run + "echo one")));
        }
    }

    [Fact]
    public void Batch_StopOrWatchdog_EndsTheRunningCommandAndKeepsTheLog()
    {
        using (CaptureOwlForm form = StartConnected())
        {
            Get<TextBox>(form, "tbCmds").Text = "adb shell echo before-stop\r\nadb logcat -v brief\r\nadb shell echo after-stop";
            Get<Button>(form, "btnDoit").PerformClick();
            Assert.True(StubEnv.PumpUntil(() => AdbLogcatRunning()), Log(form));
            // The batch stays busy after its first command.
            Assert.Contains("\nbefore-stop", Log(form));
            Assert.False(Get<Button>(form, "btnDoit").Enabled);
            StubEnv.PumpUntil(() => false, 1000);

            BackgroundWorker stopped = Get<BackgroundWorker>(form, "bgwAdb");
            Get<Button>(form, "btnStop").PerformClick();
            Assert.True(StubEnv.PumpUntil(() => !AdbLogcatRunning()));
            Assert.True(Idle(form));

            // The stopped worker ends on its own: the log holds what logcat printed, the rest of
            // the batch is dropped, and the stop is reported.
            Assert.True(StubEnv.PumpUntil(() => !stopped.IsBusy));
            Assert.True(Log(form).Contains("I/ServiceManager(  512): Waiting for service AtCmdFwd..."), Log(form));
            Assert.DoesNotContain("\nafter-stop", Log(form));
            Assert.True(StubEnv.PumpUntil(() => Log(form).Contains("ADB Canceled") && Log(form).Contains("Time Out.")), Log(form));
            Assert.DoesNotContain("error occurs", Log(form));
            Get<TextBox>(form, "tbCmds").Text = "adb shell echo after";
            Get<Button>(form, "btnDoit").PerformClick();
            Assert.True(StubEnv.PumpUntil(() => Log(form).Contains("\nafter") && Idle(form)), Log(form));
            StubEnv.PumpUntil(() => false, 500);
            Assert.Contains("[Shareware version]", Log(form));
            Assert.Contains(">> adb -s " + Serial + " logcat", Log(form));
            Assert.Contains("\nafter", Log(form));

            // Without Stop, the watchdog ends the command once its 7 s are up.
            Get<TextBox>(form, "tbCmds").Text = "adb logcat";
            Get<Button>(form, "btnDoit").PerformClick();
            BackgroundWorker timedOut = Get<BackgroundWorker>(form, "bgwAdb");
            Assert.True(StubEnv.PumpUntil(() => AdbLogcatRunning()), Log(form));
            Assert.True(StubEnv.PumpUntil(() => !AdbLogcatRunning() && !timedOut.IsBusy && Idle(form), 15000), Log(form));
        }
    }

    /// <summary>
    /// Whether a stand-in "adb logcat" on this run's device is running.
    /// </summary>
    static bool AdbLogcatRunning()
    {
        foreach (string dir in Directory.GetDirectories("/proc"))
        {
            try
            {
                string cmd = File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' ');
                if (cmd.Contains("adb.exe -s " + Serial + " logcat") &&
                    ("\0" + File.ReadAllText(Path.Combine(dir, "environ"))).Contains("\0ADB_STUB_DEVICE=" + Dev + "\0"))
                    return true;
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
        return false;
    }
}
