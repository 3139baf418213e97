/*
 * Drives the main window through ZoooFixture. Each fact either starts the program itself (RunMain,
 * Start) or reuses the shared zooo.Main window. It reaches private controls and handlers by name
 * through Get, Click and Call. Answers to modal dialogs and message boxes are queued with Answer
 * and AnswerMessage before the click that raises them. Effects outside the window are observed
 * through shell scripts put on PATH or in the startup folder, through files, and through records
 * kept by the fixture's servers. Settings, the licence file, static fields and PATH outlive a
 * fact, so every fact that changes one restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DreamyUtils;
using Lorleno;
using Xunit;

/// <summary>
/// Zooo's main window as Program.Main joins it: start, licence, devices, help, advanced
/// settings, windows and tabs, capture, external tools and reports.
/// </summary>
[Collection("Zooo")]
public class MainWindowTests
{
    /// <summary>
    /// These types are looked up by name from the assembly that holds MDIParent, so their static
    /// members can be read, set or called by reflection. Assembly.GetType gives null for a name it
    /// does not find.
    /// </summary>
    static readonly Type ProgramType = typeof(MDIParent).Assembly.GetType("Lorleno.Program");
    static readonly Type ShellLibType = typeof(MDIParent).Assembly.GetType("Lorleno.ShellLib");
    static readonly Type BuildInfoType = typeof(MDIParent).Assembly.GetType("BuildInfo");

    /// <summary>
    /// This is the collection fixture shared by every fact in the "Zooo" collection. Facts that use
    /// zooo.Main work on one window between them, so each must leave it as it found it, for example
    /// by closing the log viewer it opened.
    /// </summary>
    readonly ZoooFixture zooo;
    public MainWindowTests(ZoooFixture zooo) { this.zooo = zooo; }

    static T Get<T>(object o, string name) { return ZoooFixture.Get<T>(o, name); }
    static void Click(object o, string handler) { ZoooFixture.Click(o, handler); }

    static string TempDir() { return ZoooFixture.TempDir(); }

    static string Script(string dir, string name, string body)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
        Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        return path;
    }

    /// <summary>
    /// Puts dir first on the process-wide PATH, so its scripts shadow programs of the same name.
    /// Nothing removes the entry again, so entries pile up over the run.
    /// </summary>
    static void PrependPath(string dir)
    {
        Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
    }

    /// <summary>
    /// Takes the second line of the stub's "adb devices" output, because the first line is the
    /// "List of devices attached" header. It keeps the text before the tab. If no device is listed,
    /// indexing [1] throws.
    /// </summary>
    static string Serial()
    {
        return StubEnv.Adb("devices").Split('\n')[1].Split('\t')[0];
    }

    static string LicenceFile()
    {
        // LICENSE_DATA_FILE is read from a fresh CheckLicense, so every fact sees the same licence
        // path the program uses.
        return Get<string>(new CheckLicense(), "LICENSE_DATA_FILE");
    }

    static Button FindButton(Control parent, string text)
    {
        // Searches only the direct child controls. First throws when no button has exactly that
        // text.
        return parent.Controls.OfType<Button>().First(b => b.Text == text);
    }

    /// <summary>
    /// Kills the Zooo.exe this process started (a restart) and tells whether there was one.
    /// </summary>
    static bool KillRestartedZooo()
    {
        // Works on Linux only, because it reads /proc.
        bool found = false;
        int me = Process.GetCurrentProcess().Id;
        // The predicate is always false, so this pumps messages for the full 500 ms and gives the
        // restart time to spawn its process.
        StubEnv.PumpUntil(() => false, 500);
        foreach (Process p in Process.GetProcesses())
        {
            try
            {
                string cmd = File.ReadAllText("/proc/" + p.Id + "/cmdline");
                string stat = File.ReadAllText("/proc/" + p.Id + "/stat");
                // The parent id is the second field after the last ')', because the command name
                // in parentheses may itself hold spaces. For example, "123 (mono x) S 456 ..."
                // leaves "S 456 ...", and [1] gives 456.
                int ppid = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                if (ppid == me && cmd.Contains("Zooo.exe"))
                {
                    found = true;
                    p.Kill();
                }
            }
            catch (IOException) { }
            catch (InvalidOperationException) { }
        }
        return found;
    }

    // 1. Start
    [Fact]
    public void Start_OpensMainWindowAndLogFilesOfTheArguments()
    {
        // With no arguments, the program shows the ready banner, the device toolbar, the welcome
        // page and an empty log viewer, whose logFile is "".
        ZoooFixture.RunMain(new string[0], f =>
        {
            Assert.StartsWith("Zooo ADB Helper Ready. [ v2.0.2018 R.6721", Get<TextBox>(f, "tbOutput").Text);
            Assert.True(Get<ToolStrip>(f, "toolStripDevice").Visible);
            Assert.Contains(f.MdiChildren, c => c is BnWelcomeForm);
            Assert.Contains(f.MdiChildren, c => c is BnLogPussForm && ((BnLogPussForm)c).logFile == "");
        });

        string dir = TempDir();
        string log = Path.Combine(dir, "a.log");
        File.WriteAllText(log, "07-30 11:55:55.953  1936  3160 E File    : alpha\n");
        string missing = Path.Combine(dir, "b.log");
        // With -f, an existing file opens in its own log viewer and the welcome page is left out.
        // A missing file only gives an error line in the console.
        ZoooFixture.RunMain(new[] { "-f", log, missing }, f =>
        {
            BnLogPussForm[] logs = f.MdiChildren.OfType<BnLogPussForm>().ToArray();
            Assert.Single(logs);
            Assert.Equal(log, logs[0].logFile);
            Assert.DoesNotContain(f.MdiChildren, c => c is BnWelcomeForm);
            Assert.Contains("ERROR! File not exist. - " + missing, Get<TextBox>(f, "tbOutput").Text);
        });
    }

    [Fact]
    public void ProgramArguments_OnlyTheLastSwitchCounts()
    {
        string dir = TempDir();
        string a = Path.Combine(dir, "a.log"), b = Path.Combine(dir, "b.log");
        File.WriteAllText(a, "x\n");
        File.WriteAllText(b, "y\n");
        // "-f a -x b": the last switch gives an empty type, so neither file is opened.
        ZoooFixture.RunMain(new[] { "-f", a, "-x", b }, f =>
        {
            // The type is "" although both files are collected.
            Assert.Equal("", f.startOption.type);
            Assert.Equal(new[] { a, b }, f.startOption.files);
            Assert.Contains(f.MdiChildren, c => c is BnWelcomeForm);
            Assert.DoesNotContain(f.MdiChildren, c => c is BnLogPussForm && ((BnLogPussForm)c).logFile != "");
        });
        // A switch without files leaves the start option alone: the plain start.
        ZoooFixture.RunMain(new[] { "-f" }, f =>
        {
            // With nothing following "-f", files stays null, and the start is the same as one
            // without arguments.
            Assert.Null(f.startOption.files);
            Assert.Contains(f.MdiChildren, c => c is BnWelcomeForm);
        });
    }

    // 2. Licence
    [Fact]
    public void Licence_DialogFirst_SerialRefused_SharewareRunsWithLimits()
    {
        // Dropping the licence data makes the next start show the licence dialog.
        new CheckLicense().InvalidateLicenseData();
        string eula = null, refusal = null;
        // The handler is queued before Start. It first tries a serial, which is refused while the
        // dialog stays open and unauthenticated. It then picks shareware and presses OK again,
        // which lets the start go on.
        ZoooFixture.Answer<CheckLicenseForm>(d =>
        {
            eula = d.Controls.OfType<TextBox>().First().Text;
            d.checkAgree.Checked = true;
            d.tbEmail.Text = "user@example.com";
            d.tbSerial.Text = "AAAA-BBBB-CCCC";
            // The message-box answer is queued inside the dialog handler, before the OK click that
            // raises the refusal.
            ZoooFixture.AnswerMessage(t => { refusal = t; return DialogResult.OK; });
            FindButton(d, "OK").PerformClick();
            Assert.False(d.bAuthenticated);
            Assert.False(d.IsDisposed);

            d.radioUseShareware.Checked = true;
            FindButton(d, "OK").PerformClick();
        });

        // shareware: false keeps the fixture from registering shareware itself, so the dialog
        // really decides.
        MDIParent f = ZoooFixture.Start(shareware: false);
        Assert.StartsWith("Zooo ADB Helper - ", eula);
        Assert.Equal("License Error: Wrong serial number.", refusal);
        Assert.True(ZoooFixture.Loaded(f));
        // Choosing shareware writes exactly "shareware" into the licence file.
        Assert.Equal("shareware", File.ReadAllText(LicenceFile()));
        int buy = ZoooFixture.BuyFormsShown;
        ZoooFixture.Close(f);
        // Closing a shareware run shows the buy form once.
        Assert.Equal(buy + 1, ZoooFixture.BuyFormsShown);

        // From the next start on it runs as shareware.
        f = ZoooFixture.Start(shareware: false);
        try
        {
            Assert.Contains("Zooo ADB Helper R.6721 (shareware)", f.Text);
            Assert.True(Get<ToolStripButton>(f, "tsbRegister").Available, "REGISTER shown");
            Timer timer = Get<Timer>(f, "timerShareware");
            Assert.True(timer.Enabled, "timer on");
            // The shareware timer ticks every 600000 ms, which is ten minutes.
            Assert.Equal(600000, timer.Interval);
            Assert.Contains("[Shareware version] 2 hours time limit.", Get<TextBox>(f, "tbOutput").Text);
        }
        finally
        {
            ZoooFixture.Close(f);
        }
    }

    [Fact]
    public void Licence_CancelOrADamagedFileEndsTheProgram()
    {
        // A missing file, and files that are neither the exact shareware marker nor a licence.
        foreach (string content in new[] { null, "shareware\n", "not a licence" })
        {
            new CheckLicense().InvalidateLicenseData();
            if (content != null)
                File.WriteAllText(LicenceFile(), content);
            bool asked = false;
            // Closing the dialog without OK must end the program: the window is disposed and no
            // licence state is kept.
            ZoooFixture.Answer<CheckLicenseForm>(d => { asked = true; d.checkAgree.Checked = true; d.Close(); });
            MDIParent seen = null;
            ZoooFixture.RunMain(new string[0], f => seen = f, shareware: false);
            Assert.True(asked);
            Assert.True(seen.IsDisposed);
            Assert.False(new CheckLicense().IsShareware());
            Assert.False(new CheckLicense().IsAvailable());
        }
        // The loop leaves no valid licence behind, so shareware is registered again for the facts
        // that follow.
        new CheckLicense().RegisterShareware();
    }

    // 3. Devices
    [Fact]
    public void Devices_RefreshSelectRelease_TellTheActiveWindow()
    {
        MDIParent f = zooo.Main;
        string serial = Serial();
        ToolStripComboBox devices = Get<ToolStripComboBox>(f, "tscbDevices");
        ToolStripButton select = Get<ToolStripButton>(f, "tsbSelect");
        // Refresh runs adb in the background, so the fact pumps messages until the serial shows
        // up. The refresh button then shows the device count, [1].
        Click(f, "tsbRefresh_Click");
        Assert.True(StubEnv.PumpUntil(() => devices.Items.Contains(serial)));
        Assert.Equal("[1]", Get<ToolStripButton>(f, "tsbRefresh").Text);

        // The new log viewer becomes the active window, which is the one told about the device.
        f.tsbLogCatFilter_Click(null, null);
        BnLogPussForm log = (BnLogPussForm)f.ActiveMdiChild;
        devices.SelectedItem = serial;
        // Selecting puts the serial in brackets into the active viewer's title and turns the
        // button into Release. A second click releases the device and undoes both.
        Click(f, "tsbSelectDevice_Click");
        Assert.Equal(serial, f.deviceName);
        Assert.Equal("Release", select.Text);
        Assert.Contains("[" + serial + "]", log.Text);

        Click(f, "tsbSelectDevice_Click");
        Assert.Equal("", f.deviceName);
        Assert.Equal("Select", select.Text);
        Assert.DoesNotContain(serial, log.Text);
        // The viewer is closed so the shared window goes back to its starting set of children.
        log.Close();
    }

    [Fact]
    public void Devices_AGoneDeviceIsReleasedOnRefresh()
    {
        MDIParent f = zooo.Main;
        string serial = Serial();
        ToolStripComboBox devices = Get<ToolStripComboBox>(f, "tscbDevices");
        Click(f, "tsbRefresh_Click");
        Assert.True(StubEnv.PumpUntil(() => devices.Items.Contains(serial)));
        devices.SelectedItem = serial;
        Click(f, "tsbSelectDevice_Click");
        Assert.Equal(serial, f.deviceName);

        // The stub device reads this state file. "detached" makes it drop out of the list.
        string state = Path.Combine(StubEnv.DeviceDir, "state");
        File.WriteAllText(state, "detached");
        try
        {
            Click(f, "tsbRefresh_Click");
            // Once the device has gone, the list holds only "Not Ready.", and the selected device
            // is released along with it.
            Assert.True(StubEnv.PumpUntil(() => devices.Items.Contains("Not Ready.")));
            Assert.Equal("", f.deviceName);
            Assert.Equal("Select", Get<ToolStripButton>(f, "tsbSelect").Text);
        }
        finally
        {
            // The state file is deleted so later facts see the device again.
            File.Delete(state);
        }
    }

    // 4. Help
    [Fact]
    public void Help_HomepageFeedbackUpdateAbout()
    {
        MDIParent f = zooo.Main;
        // Servers starts the fixture's mail, report and update servers, whose requests land in
        // Records.
        ZoooFixture.Servers();

        // Mono hands the address to a program of that name on PATH.
        string bin = TempDir();
        string opened = Path.Combine(bin, "opened");
        // The script only touches a marker file, so its existence proves the homepage handler ran
        // a program of that name.
        Script(bin, "https:/project.example/Zooo", "touch \"" + opened + "\"");
        PrependPath(bin);
        Click(f, "menuHomepage_Click");
        Assert.True(StubEnv.PumpUntil(() => File.Exists(opened), 5000));

        // The mail count is taken first so that only a mail sent by this click counts.
        int mails = ZoooFixture.Records("mail").Count;
        Click(f, "menuSendOpinion_Click");
        SendFeedbackForm feedback = Application.OpenForms.OfType<SendFeedbackForm>().Single();
        Get<TextBox>(feedback, "tbFeedback").Text = "The log viewer is great.";
        FindButton(feedback, "Send").PerformClick();
        // Send closes the feedback dialog at once, while the mail arrives later, so the fact pumps
        // until a new record shows up.
        Assert.True(feedback.IsDisposed);
        Assert.True(StubEnv.PumpUntil(() => ZoooFixture.Records("mail").Count > mails, 5000));
        string mail = ZoooFixture.Records("mail").Last();
        Assert.Contains("[FEEDBACK] ", mail);
        Assert.Contains("The log viewer is great.", mail);

        string latest = null;
        // With the current build, the update check reports build 6721 as the latest in a plain
        // message.
        ZoooFixture.AnswerMessage(t => { latest = t; return DialogResult.OK; });
        Click(f, "menuCheckUpdate_Click");
        Assert.Contains("2.0.2018.6721\n - ", latest);

        string about = null;
        // The About dialog's control texts are joined with '|' so the version can be searched in
        // one string.
        ZoooFixture.Answer<AboutForm>(a => { about = string.Join("|", a.Controls.Cast<Control>().Select(c => c.Text)); a.Close(); });
        Click(f, "aboutToolStripMenuItem_Click");
        Assert.Contains("2.0.2018 R.6721", about);
    }

    [Fact]
    public void CheckUpdate_ANewerBuildOffersTheDownload()
    {
        MDIParent f = zooo.Main;
        ZoooFixture.Servers();
        // BuildInfo.buildNo is a static uint. Lowering it to 6000 makes the server's 6721 the
        // newer build, so the check offers a download and names both builds.
        var buildNo = BuildInfoType.GetField("buildNo");
        uint own = (uint)buildNo.GetValue(null);
        buildNo.SetValue(null, 6000u);
        try
        {
            string offer = null;
            // Answering No turns the download down, so nothing is fetched.
            ZoooFixture.AnswerMessage(t => { offer = t; return DialogResult.No; });
            Click(f, "menuCheckUpdate_Click");
            Assert.Contains("2.0.2018.6000", offer);
            Assert.Contains("2.0.2018.6721", offer);
            // The release note comes in the system's language.
            Assert.Contains(Str.IsKoreanSystem() ? "로그 뷰어와 APK 관리자 개선" : "Log viewer and APK manager improvements", offer);
        }
        finally
        {
            buildNo.SetValue(null, own);
        }
    }

    // 5. Advanced
    [Fact]
    public void Advanced_SetAdbNameReachesEveryAdbCommand()
    {
        MDIParent f = zooo.Main;
        string bin = TempDir();
        string calls = Path.Combine(bin, "calls");
        // The script records its arguments in calls and then execs adb.exe, so adb behaves as
        // before while every call is logged.
        Script(bin, "myadb", "echo \"$@\" >> \"" + calls + "\"\nexec adb.exe \"$@\"");
        PrependPath(bin);
        var adbExe = ShellLibType.GetField("ADB_EXE");
        try
        {
            // A name that cannot be run is refused and changes nothing.
            string error = null;
            // Both answers are queued before the click. The input dialog gets a name that cannot
            // be run, and the message box collects the refusal.
            ZoooFixture.Answer<SimpleInputForm2>(d => { d.tbName.Text = "no-such-adb"; FindButton(d, "OK").PerformClick(); });
            ZoooFixture.AnswerMessage(t => { error = t; return DialogResult.OK; });
            Click(f, "menuAdvSetAdbName_Click");
            Assert.Contains("no-such-adb", error);
            Assert.Equal("adb.exe", adbExe.GetValue(null));

            // The surrounding spaces are trimmed. The name then reaches the ShellLib field and the
            // saved setting.
            ZoooFixture.Answer<SimpleInputForm2>(d => { d.tbName.Text = " myadb "; FindButton(d, "OK").PerformClick(); });
            Click(f, "menuAdvSetAdbName_Click");
            Assert.Equal("myadb", adbExe.GetValue(null));
            Assert.Equal("myadb", Reg.SettingValue_GET("SetPuss_AdbExeCmd", ""));

            ToolStripComboBox devices = Get<ToolStripComboBox>(f, "tscbDevices");
            Click(f, "tsbRefresh_Click");
            Assert.True(StubEnv.PumpUntil(() => devices.Items.Contains(Serial())));
            // The refresh ran through myadb, as its log of calls shows.
            Assert.Contains("devices", File.ReadAllText(calls));

            // A call started while a slow one still runs answers with its own output; the stopped one answers nothing.
            List<string> answers = new List<string>();
            // The first call starts "shell logcat". The fact then waits until that call is logged,
            // so the second call really starts while the first is still running.
            f.startAdbWorker("shell logcat", (a, r, err) => answers.Add("slow: " + r), 0);
            Assert.True(StubEnv.PumpUntil(() => File.ReadAllText(calls).Contains("shell logcat")));
            f.startAdbWorker("devices", (a, r, err) => answers.Add(r), 3000);
            Assert.True(StubEnv.PumpUntil(() => answers.Count > 0));
            // The extra second of pumping gives the first call time to answer. Single then proves
            // it never did.
            StubEnv.PumpUntil(() => answers.Count > 1, 1000);
            Assert.StartsWith("List of devices attached", answers.Single());

            // The name is kept for the next start.
            MDIParent second = ZoooFixture.Start();
            ZoooFixture.Close(second);
            Assert.Equal("myadb", adbExe.GetValue(null));
        }
        finally
        {
            // The name lives in the setting, in ShellLib.ADB_EXE and in Utils.ADB_EXE, so all
            // three are put back.
            Reg.SettingValue_SET("SetPuss_AdbExeCmd", "adb.exe");
            adbExe.SetValue(null, "adb.exe");
            Utils.ADB_EXE = "adb.exe";
        }
    }

    [Fact]
    public void Advanced_ResetSettingAndFakeLanguageRestartZooo()
    {
        try
        {
            Reg.SettingValue_SET("SetPuss_RecentFolder", "/tmp");
            // After Yes, the reset handler starts a new Zooo.exe as a child of this process.
            // KillRestartedZooo confirms that it did and ends it.
            ZoooFixture.RunMain(new string[0], f =>
            {
                ZoooFixture.AnswerMessage(t => DialogResult.Yes);
                Click(f, "menuAdvSettingResetAll_Click");
            });
            Assert.True(KillRestartedZooo());
            // After the reset, the setting is gone, so the default passed in comes back.
            Assert.Equal("gone", Reg.SettingValue_GET("SetPuss_RecentFolder", "gone"));

            ZoooFixture.RunMain(new string[0], f =>
            {
                ZoooFixture.AnswerMessage(t => DialogResult.Yes);
                Click(f, "menuDOFakeLanguage_Kor_Click");
            });
            Assert.True(KillRestartedZooo());
            // The fake language is kept, so the next start shows its menus in Korean.
            Assert.True(Str.IsKoreanSystem());

            ZoooFixture.RunMain(new string[0], f =>
            {
                Assert.Equal("설정 초기화", Get<ToolStripMenuItem>(f, "menuAdvSettingResetAll").Text);
                ZoooFixture.AnswerMessage(t => DialogResult.Yes);
                Click(f, "menuDOFakeLanguage_Eng_Click");
            });
            Assert.True(KillRestartedZooo());
            Assert.False(Str.IsKoreanSystem());
        }
        finally
        {
            // The fake language is cleared even when an assertion fails, so later facts see the
            // real language.
            Str.SetFakeLanguage(0);
        }
    }

    // 6. Windows and tabs
    [Fact]
    public void Tabs_CloseByEdgeCtrlWOthersAll_AndViewToggles()
    {
        // A window of its own keeps the closing and toggling away from the shared one. It starts
        // with the welcome page and a log viewer, each tab tagged with its form.
        MDIParent f = ZoooFixture.Start();
        try
        {
            TabControl tabs = Get<TabControl>(f, "tabForms");
            Assert.Equal(2, tabs.TabCount);
            Assert.Equal((int)LorlenoChildType.PUSS, tabs.TabPages.Cast<TabPage>().Single(t => t.Tag is BnLogPussForm).ImageIndex);
            Assert.Equal(0, tabs.TabPages.Cast<TabPage>().Single(t => t.Tag is BnWelcomeForm).ImageIndex);

            // The right edge of a tab closes its window.
            f.tsbLogCatFilter_Click(null, null);
            Assert.Equal(3, tabs.TabCount);
            Form third = f.ActiveMdiChild;
            int i = tabs.TabPages.IndexOf((TabPage)third.Tag);
            System.Drawing.Rectangle r = tabs.GetTabRect(i);
            // The click lands 10 px left of the tab's right edge at half its height. The handler
            // is called directly with these coordinates.
            ZoooFixture.Call(f, "tabForms_MouseClick", tabs, new MouseEventArgs(MouseButtons.Left, 1, r.Right - 10, r.Top + r.Height / 2, 0));
            Assert.True(third.IsDisposed, "closed by its tab's edge");
            Assert.Equal(2, tabs.TabCount);

            // Ctrl+W closes the active window; the welcome page returns when none is left.
            ToolStripMenuItem closeWnd = Get<ToolStripMenuItem>(f, "closeWndToolStripMenuItem");
            Assert.Equal(Keys.Control | Keys.W, closeWnd.ShortcutKeys);
            // Ctrl+W is clicked once per open child. After the last one closes, the welcome page
            // comes back as the only child.
            for (int n = f.MdiChildren.Length; n > 0; n--)
                closeWnd.PerformClick();
            Assert.IsType<BnWelcomeForm>(f.MdiChildren.Single());

            f.tsbLogCatFilter_Click(null, null);
            f.tsbLogCatFilter_Click(null, null);
            Form top = f.ActiveMdiChild;
            // Close Others keeps only the active window. Close All removes everything and the
            // welcome page comes back.
            Click(f, "closeOthersToolStripMenuItem_Click");
            Assert.Same(top, f.MdiChildren.Single());
            Click(f, "CloseAllToolStripMenuItem_Click");
            Assert.IsType<BnWelcomeForm>(f.MdiChildren.Single());

            Panel console = Get<Panel>(f, "panelLower");
            ToolStripMenuItem viewConsole = Get<ToolStripMenuItem>(f, "menuViewConsole");
            // The console menu item toggles the lower panel, so two clicks hide it and show it
            // again.
            viewConsole.PerformClick();
            Assert.False(console.Visible);
            viewConsole.PerformClick();
            Assert.True(console.Visible, "console shown again");
            Get<ToolStripMenuItem>(f, "statusBarToolStripMenuItem").PerformClick();
            Assert.False(Get<StatusStrip>(f, "statusStrip").Visible);
        }
        finally
        {
            ZoooFixture.Close(f);
        }
    }

    // 7. Capture
    [Fact]
    public void Capture_StartsCaptureOwlFromZooosFolder()
    {
        string exe = Path.Combine(Application.StartupPath, "CaptureOwl.exe");
        string started = Path.Combine(TempDir(), "started");
        // The fact refuses to overwrite a real CaptureOwl.exe, because its finally block deletes
        // the file.
        bool own = !File.Exists(exe);
        Assert.True(own, "a CaptureOwl.exe lies in the test folder already");
        Script(Application.StartupPath, "CaptureOwl.exe", "touch \"" + started + "\"");
        try
        {
            // The capture button starts CaptureOwl.exe from the program's own folder. The planted
            // script's marker file proves that it ran.
            zooo.Main.tsbCapture_Click(null, null);
            Assert.True(StubEnv.PumpUntil(() => File.Exists(started), 5000));
        }
        finally
        {
            File.Delete(exe);
        }
    }

    // 8. External tools
    [Fact]
    public void Tools_WrittenOnFirstStart_Edited_RunWithMacrosAndPrompt()
    {
        string toolsXml = Path.Combine(Application.StartupPath, "Tools.xml");
        string fixedXml = Path.Combine(Application.StartupPath, "FixedTools.xml");
        // Deleting both files makes this start write the default tools again.
        File.Delete(toolsXml);
        File.Delete(fixedXml);
        MDIParent f = ZoooFixture.Start();
        try
        {
            Assert.True(File.Exists(toolsXml) && File.Exists(fixedXml));
            ToolStripMenuItem toolsMenu = Get<ToolStripMenuItem>(f, "toolsMenu");
            // Only items tagged with a Tool are counted, which leaves out the menu's fixed
            // entries.
            Func<string[]> titles = () => toolsMenu.DropDownItems.Cast<ToolStripItem>().Where(m => m.Tag is ToolManager.Tool).Select(m => m.Text).ToArray();
            Assert.Equal(new[] { "Notepad", "Command Prompt", "Explorer" }, titles());
            ToolStrip bar = Get<ToolStrip>(f, "toolStripExternalTools");
            Assert.Equal(new[] { "Notepad", "Explorer" }, bar.Items.Cast<ToolStripItem>().Where(b => b.Tag is ToolManager.Tool).Select(b => b.Text).ToArray());
            // A pass over the tools that stops early leaves the next one whole.
            ToolManager.Tools tools = Get<ToolManager.Tools>(f, "mTools");
            // The loop stops at once. The count of three then shows that an early stop does not
            // spoil the next enumeration.
            foreach (ToolManager.Tool first in tools)
                break;
            Assert.Equal(3, tools.Cast<ToolManager.Tool>().Count());

            // Add a tool, drop one; the locked fixed tool cannot be removed.
            string outDir = TempDir();
            bool lockedRemovable = true;
            // Index 2 is Explorer, the locked fixed tool, whose Remove button is disabled. Index
            // 1, Command Prompt, is removed. The new tool copies Tools.xml with cp to outDir and
            // asks for its arguments on every run.
            ZoooFixture.Answer<ToolManager.ToolEditorDlg>(d =>
            {
                ListBox list = Get<ListBox>(d, "lbTools");
                list.SelectedIndex = 2;
                lockedRemovable = Get<Button>(d, "btnRemove").Enabled;
                list.SelectedIndex = 1;
                Get<Button>(d, "btnRemove").PerformClick();
                Get<Button>(d, "btnAdd").PerformClick();
                Get<TextBox>(d, "tbTitle").Text = "Copy tools";
                Get<TextBox>(d, "tbCommand").Text = "cp";
                Get<TextBox>(d, "tbArguments").Text = "Tools.xml " + outDir;
                // $(AppDir) as the start folder makes the relative name Tools.xml point at the
                // startup folder's file.
                Get<TextBox>(d, "tbInitialDir").Text = "$(AppDir)";
                Get<CheckBox>(d, "checkPrompt").Checked = true;
                Get<Button>(d, "btnOK").PerformClick();
            });
            Click(f, "menuExternalToolEdit_Click");
            Assert.False(lockedRemovable);
            Assert.Equal(new[] { "Notepad", "Explorer", "Copy tools" }, titles());
            string saved = File.ReadAllText(toolsXml);
            Assert.Contains("<Title>Copy tools</Title>", saved);
            Assert.DoesNotContain("Command Prompt", saved);
            // Tools.xml holds only the user tools. Explorer's command lives elsewhere, and the
            // removed Command Prompt is gone.
            Assert.DoesNotContain("explorer.exe", saved);

            // Running it asks for the arguments; the macros in them are expanded.
            string prompted = null;
            // The prompt shows the stored arguments. The fact replaces them with a target whose
            // name holds $(UserName), so the copy is named after the current user.
            ZoooFixture.Answer<ToolManager.ToolPromptDlg>(p =>
            {
                prompted = p.Arguments;
                Get<TextBox>(p, "tbArguments").Text = "Tools.xml \"" + outDir + "/$(UserName).xml\"";
                Get<Button>(p, "btnOK").PerformClick();
            });
            toolsMenu.DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == "Copy tools").PerformClick();
            Assert.Equal("Tools.xml " + outDir, prompted);
            string copy = Path.Combine(outDir, Environment.UserName + ".xml");
            Assert.True(StubEnv.PumpUntil(() => File.Exists(copy) && new FileInfo(copy).Length > 0, 5000));

            // A user file without the fixed tool's place: the fixed tool goes in among the user tools, none is lost.
            ZoooFixture.Close(f);
            // The new Tools.xml holds A, B and C with indexes 0 to 2 and no entry for the fixed
            // tool. On the next start, Explorer goes in third, the place it held among the
            // defaults, and C moves to fourth.
            File.WriteAllText(toolsXml, "<ToolInfo>" + string.Concat(new[] { "A", "B", "C" }.Select((t, i) => "<ToolData><Title>" + t
                + "</Title><Command>true</Command><Arguments /><InitialDir /><Prompt>false</Prompt><ImageIndex>-1</ImageIndex><ShortcutKey>0</ShortcutKey><ShowOnToolbar>false</ShowOnToolbar><Index>"
                + i + "</Index></ToolData>")) + "</ToolInfo>");
            f = ZoooFixture.Start();
            toolsMenu = Get<ToolStripMenuItem>(f, "toolsMenu");
            Assert.Equal(new[] { "A", "B", "Explorer", "C" }, titles());
        }
        finally
        {
            // Both files are deleted so that later starts write the defaults again.
            ZoooFixture.Close(f);
            File.Delete(toolsXml);
            File.Delete(fixedXml);
        }
    }

    [Fact]
    public void ToolMacros_CurLogFileOnlyFromAnActiveLogViewer()
    {
        MDIParent f = ZoooFixture.Start();
        try
        {
            // ExpandToolMacros is private and is reached by reflection. Date, UserName and AppDir
            // expand whatever window is active.
            Func<string, string> expand = s => (string)ZoooFixture.Call(f, "ExpandToolMacros", s);
            Assert.Equal(DateTime.Today.ToShortDateString() + " " + Environment.UserName + " " + Application.StartupPath,
                expand("$(Date) $(UserName) $(AppDir)"));

            f.MdiChildren.OfType<BnWelcomeForm>().Single().Activate();
            // While the welcome page is active, $(CurLogFile) is left as it stands.
            Assert.Equal("$(CurLogFile)", expand("$(CurLogFile)"));

            string log = Path.Combine(TempDir(), "c.log");
            File.WriteAllText(log, "x\n");
            // Opening the file makes its viewer active. The macro then becomes the file's path,
            // and the quotes around it stay.
            f.tsbLogCatFilter_WithFiles(new[] { log });
            Assert.Equal("\"" + log + "\"", expand("\"$(CurLogFile)\""));
        }
        finally
        {
            ZoooFixture.Close(f);
        }
    }

    // 9. Reports
    [Fact]
    public void Reports_CrashFirstContactUsage_SentWhenReachable_HarmlessWhenNot()
    {
        MDIParent f = zooo.Main;
        ZoooFixture.Servers();
        // Every report first checks for a connection: without one nothing is sent at all.
        if (INet.IsConnectedToInternet())
        {
            int mails = ZoooFixture.Records("mail").Count;
            // SendException is a static member of Program, while OnFirstContact belongs to the
            // window and returns true here. Each report lands in its own record, and the crash and
            // first-contact reports also send a mail.
            ZoooFixture.Call(ProgramType, "SendException", new InvalidOperationException("crash " + Guid.NewGuid()));
            Assert.True((bool)ZoooFixture.Call(f, "OnFirstContact"));
            ZoooFixture.Call(ProgramType, "SendAppStatic", "Used for 00:05:00");

            Assert.Contains("crash ", ZoooFixture.Records("bugreport").Last());
            Assert.Contains("Started to use this product.", ZoooFixture.Records("sayhello").Last());
            Assert.Contains("content=Used for 00:05:00", ZoooFixture.Records("appstat").Last());
            List<string> newMails = ZoooFixture.Records("mail").Skip(mails).ToList();
            Assert.Contains(newMails, m => m.Contains("[BUG_REPORT] "));
            Assert.Contains(newMails, m => m.Contains("[SAY_HELLO] "));
        }

        // With the servers stopped, none of the four records grows, and none of the three calls
        // lets an exception out of the fact.
        ZoooFixture.StopServers();
        Func<int> records = () => new[] { "mail", "bugreport", "sayhello", "appstat" }.Sum(k => ZoooFixture.Records(k).Count);
        int count = records();
        ZoooFixture.Call(ProgramType, "SendException", new InvalidOperationException("crash " + Guid.NewGuid()));
        ZoooFixture.Call(f, "OnFirstContact");
        ZoooFixture.Call(ProgramType, "SendAppStatic", "Used for 00:05:00");
        Assert.Equal(count, records());
    }

    [Fact]
    public void CrashReports_SameErrorOnce_NoneWhenSwitchedOff()
    {
        ZoooFixture.Servers();
        // Offline, the fact passes without testing anything.
        if (!INet.IsConnectedToInternet())
            return;
        InvalidOperationException ex = new InvalidOperationException("crash " + Guid.NewGuid());
        int before = ZoooFixture.Records("bugreport").Count;
        // Sending the same exception object twice gives one report.
        ZoooFixture.Call(ProgramType, "SendException", ex);
        ZoooFixture.Call(ProgramType, "SendException", ex);
        Assert.Equal(before + 1, ZoooFixture.Records("bugreport").Count);

        // With reports switched off, a new message is not reported either. The new Guid keeps it
        // from being dropped as a repeat.
        Reg.SettingValue_SET("SetDornelio_SendReport", "False");
        try
        {
            ZoooFixture.Call(ProgramType, "SendException", new InvalidOperationException("crash " + Guid.NewGuid()));
            Assert.Equal(before + 1, ZoooFixture.Records("bugreport").Count);
        }
        finally
        {
            // The setting is switched back on so later facts still send reports.
            Reg.SettingValue_SET("SetDornelio_SendReport", "True");
        }
    }
}
