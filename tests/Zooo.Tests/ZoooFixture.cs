using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DreamyUtils;
using Lorleno;
using Xunit;

[CollectionDefinition("Zooo")]
public class ZoooCollection : ICollectionFixture<ZoooFixture>
{
}

/// <summary>
/// Starts Zooo's main window as Program.Main does, behind the shareware licence written by
/// CheckLicense.RegisterShareware(), and answers the dialogs it opens. As the "Zooo" collection
/// fixture it keeps one main window open (Main, started again if a test closed it); the static
/// members start and close more.
/// Dialogs: Answer&lt;T&gt; / AnswerMessage handle the next one; any other message box is noted in
/// Messages and closed, BuyThisPlzForm is counted in BuyFormsShown and closed, and the About
/// box of the first start after an update is closed.
/// Servers: Servers() starts stubs/servers.py (HTTP proxy on a free port, set as http_proxy for
/// this process; mail sink on the port of this project's App.config); Records(kind) lists what
/// it recorded.
/// </summary>
public class ZoooFixture : IDisposable
{
    public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    public const int SmtpPort = 2526;

    MDIParent main;

    /// <summary>
    /// Opens the log in a new viewer of the main window and lets it load.
    /// </summary>
    public BnLogPussForm OpenLog(string path)
    {
        Main.tsbLogCatFilter_WithFiles(new[] { path });
        BnLogPussForm f = (BnLogPussForm)Main.ActiveMdiChild;
        StubEnv.PumpUntil(() => false, 300);
        return f;
    }

    public MDIParent Main
    {
        get
        {
            UseFormsContext();
            if (main == null || main.IsDisposed)
                main = Start();
            return main;
        }
    }

    public void Dispose()
    {
        Close(main);
        StopServers();
        // Zooo writes its tool files into its folder on start: drop those this run wrote.
        foreach (string file in toolFiles.Where(f => !toolFilesBefore.Contains(f)))
            File.Delete(file);
        try
        {
            Directory.Delete(RunDir, true);
        }
        catch (IOException)
        {
        }
    }

    /// <summary>This run's folder: licence file, server records and TempDir()s.</summary>
    public static readonly string RunDir = Path.Combine(Path.GetTempPath(), "zooo-test-" + Process.GetCurrentProcess().Id);

    /// <summary>A new empty folder below RunDir.</summary>
    public static string TempDir()
    {
        string dir = Path.Combine(RunDir, Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static readonly string[] toolFiles =
    {
        Path.Combine(Application.StartupPath, "Tools.xml"),
        Path.Combine(Application.StartupPath, "FixedTools.xml"),
    };
    static readonly string[] toolFilesBefore = toolFiles.Where(File.Exists).ToArray();

    // ---- the main window ----

    /// <summary>
    /// xunit runs a test under its own synchronization context, so a BackgroundWorker's
    /// completion would run on another thread: give the test the UI thread's context, as
    /// Application.Run does for Zooo.
    /// </summary>
    public static void UseFormsContext()
    {
        if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    static ZoooFixture()
    {
        StubEnv.Init();
        Reg.AppName = "Zooo";
        // The licence file lies two folders above Application.LocalUserAppDataPath: keep it in a
        // folder of this run.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(RunDir, "data"));
        HttpPort = FreePort();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + HttpPort);
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + HttpPort);
        AppDomain.CurrentDomain.ProcessExit += delegate { StopServers(); };
    }

    /// <summary>
    /// Writes the shareware licence file (unless told not to), then creates and shows the main
    /// window and pumps until it has loaded and listed the devices, or closed itself.
    /// </summary>
    public static MDIParent Start(bool shareware = true, string[] files = null)
    {
        Reg.AppName = "Zooo";
        UseFormsContext();
        StartWatcher();
        if (shareware)
            new CheckLicense().RegisterShareware();

        MDIParent form = new MDIParent();
        if (files != null)
        {
            form.startOption.type = "LogPuss";
            form.startOption.files = files;
        }
        Answer<AboutForm>(f => f.Close(), persistent: false, tag: "start");
        deadline = DateTime.Now.AddSeconds(30);
        try
        {
            form.Show();
            StubEnv.PumpUntil(() => form.IsDisposed || Loaded(form), 20000);
        }
        finally
        {
            deadline = DateTime.MaxValue;
            Forget("start");
        }
        return form;
    }

    /// <summary>
    /// True once Load and Shown have run and the device refresh has answered.
    /// </summary>
    public static bool Loaded(MDIParent form)
    {
        if (form.IsDisposed || !form.Visible)
            return false;
        TextBox output = Get<TextBox>(form, "tbOutput");
        System.ComponentModel.BackgroundWorker bgw = Get<System.ComponentModel.BackgroundWorker>(form, "bgwAdb");
        ToolStripComboBox devices = Get<ToolStripComboBox>(form, "tscbDevices");
        // Shown's refresh replaces the designer's placeholder item with the devices found.
        return output.Text.StartsWith("Zooo ADB Helper Ready.") && !bgw.IsBusy && devices.Items.Count > 0
            && !devices.Items.Contains("ADB device list");
    }

    /// <summary>
    /// Closes the window (a shareware session answers BuyThisPlzForm) and pumps until it is gone.
    /// </summary>
    public static void Close(Form form)
    {
        if (form == null || form.IsDisposed)
            return;
        StartWatcher();
        form.Close();
        StubEnv.PumpUntil(() => form.IsDisposed, 10000);
    }

    /// <summary>
    /// Writes the shareware licence file (unless told not to) and runs Program.Main(args) as
    /// Zooo.exe does; once its main window has loaded (or when it is gone) whileRunning gets it,
    /// then the window is closed unless whileRunning ended the program. The crash handlers Main
    /// adds are taken off again afterwards.
    /// </summary>
    public static void RunMain(string[] args, Action<MDIParent> whileRunning, bool shareware = true, int timeoutMs = 30000)
    {
        if (shareware)
            new CheckLicense().RegisterShareware();
        Type program = typeof(MDIParent).Assembly.GetType("Lorleno.Program");
        Exception failure = null;
        bool ran = false;
        Stopwatch sw = Stopwatch.StartNew();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            // Main keeps its window in Program.pMain before it runs it.
            MDIParent form = (MDIParent)program.GetField("pMain", Any).GetValue(null);
            if (form == null || (!form.IsDisposed && !Loaded(form)) && sw.ElapsedMilliseconds < timeoutMs)
                return;
            timer.Stop();
            ran = true;
            try
            {
                if (!form.IsDisposed && !Loaded(form))
                    throw new TimeoutException("Zooo's main window did not load.");
                whileRunning(form);
            }
            catch (Exception ex)
            {
                failure = ex;
            }
            if (!form.IsDisposed)
                form.Close();
        };

        program.GetField("pMain", Any).SetValue(null, null);
        Reg.AppName = "Zooo";
        Answer<AboutForm>(f => f.Close(), persistent: false, tag: "start");
        StartWatcher();
        timer.Start();
        deadline = DateTime.Now.AddMilliseconds(timeoutMs + 10000);
        try
        {
            program.GetMethod("Main", Any).Invoke(null, new object[] { args });
            // A window that closed itself while loading ends Main before the timer saw it.
            if (!ran)
                whileRunning((MDIParent)program.GetField("pMain", Any).GetValue(null));
        }
        finally
        {
            deadline = DateTime.MaxValue;
            Forget("start");
            timer.Dispose();
            Reg.AppName = "Zooo";
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ThreadExceptionEventHandler), program.GetMethod("Application_ThreadException", Any));
            AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(
                typeof(UnhandledExceptionEventHandler), program.GetMethod("CurrentDomain_UnhandledException", Any));
        }
        if (failure != null)
            throw new Exception("While Zooo ran: " + failure.Message, failure);
    }

    // ---- dialogs ----

    class Handler
    {
        public Func<Form, bool> Match;
        public Action<Form> Act;
        public bool Persistent;
        public string Tag;
    }

    static readonly List<Handler> handlers = new List<Handler>();
    static readonly List<Form> handled = new List<Form>();
    [ThreadStatic] static System.Windows.Forms.Timer watcher;
    static DateTime deadline = DateTime.MaxValue;

    /// <summary>Texts of the message boxes no handler answered (closed with Cancel).</summary>
    public static readonly List<string> Messages = new List<string>();
    public static int BuyFormsShown;

    /// <summary>
    /// Runs answer on the next open form of type T (on every one if persistent).
    /// </summary>
    public static void Answer<T>(Action<T> answer, bool persistent = false, string tag = null) where T : Form
    {
        AddHandler(new Handler { Match = f => f is T, Act = f => answer((T)f), Persistent = persistent, Tag = tag });
    }

    /// <summary>
    /// Answers the next message box: answer gets its text and returns the button pressed.
    /// </summary>
    /// <summary>
    /// Mono's file dialog, once it shows: the path into its file name box, then Open/Save.
    /// </summary>
    public static void AnswerFile(string path)
    {
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
        t.Interval = 50;
        t.Tick += delegate
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
            if (f == null)
                return;
            t.Stop();
            t.Dispose();
            foreach (Control c in f.Controls)
                if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = path;
            f.AcceptButton.PerformClick();
        };
        t.Start();
    }

    public static void AnswerMessage(Func<string, DialogResult> answer)
    {
        AddHandler(new Handler
        {
            Match = IsMessageBox,
            Act = f => f.DialogResult = answer(MessageText(f)),
        });
    }

    public static void Forget(string tag)
    {
        lock (handlers)
            handlers.RemoveAll(h => h.Tag == tag);
    }

    static bool IsMessageBox(Form f)
    {
        return f.GetType().Name == "MessageBoxForm";
    }

    static string MessageText(Form f)
    {
        return (string)f.GetType().GetField("msgbox_text", Any).GetValue(f);
    }

    static void AddHandler(Handler h)
    {
        lock (handlers)
            handlers.Add(h);
        StartWatcher();
    }

    static void StartWatcher()
    {
        if (watcher != null)
            return;
        watcher = new System.Windows.Forms.Timer();
        watcher.Interval = 50;
        watcher.Tick += delegate { AnswerDialogs(); };
        watcher.Start();
    }

    static void AnswerDialogs()
    {
        if (DateTime.Now > deadline)
        {
            // A start that waits on a dialog nobody answers: close the dialogs, so the test
            // fails instead of hanging.
            deadline = DateTime.MaxValue;
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
            {
                Messages.Add("Closed unanswered " + f.GetType().Name + ": " + f.Text);
                f.Close();
            }
        }
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Visible || f.IsDisposed || handled.Contains(f))
                continue;
            Handler h;
            lock (handlers)
                h = handlers.FirstOrDefault(x => x.Match(f));
            if (h != null)
            {
                if (!h.Persistent)
                    lock (handlers)
                        handlers.Remove(h);
            }
            else if (f is BuyThisPlzForm)
            {
                h = new Handler { Act = x => { BuyFormsShown++; x.Close(); } };
            }
            else if (IsMessageBox(f))
            {
                h = new Handler { Act = x => { Messages.Add(MessageText(x)); x.DialogResult = DialogResult.Cancel; } };
            }
            else
            {
                continue;
            }
            handled.Add(f);
            handled.RemoveAll(x => x.IsDisposed);
            // Mono does not tick a timer again while its tick runs: a fresh one answers the
            // dialogs this answer opens.
            watcher.Stop();
            watcher.Dispose();
            watcher = null;
            StartWatcher();
            h.Act(f);
            return;
        }
    }

    // ---- servers ----

    public static readonly int HttpPort;
    static Process servers;
    static string recordsDir;
    static int serverStarts;

    /// <summary>
    /// Starts stubs/servers.py once (again after StopServers) and waits until both ports answer.
    /// </summary>
    public static void Servers()
    {
        if (servers != null && !servers.HasExited)
            return;
        recordsDir = Path.Combine(RunDir, "records-" + (++serverStarts));
        ProcessStartInfo info = new ProcessStartInfo("python3",
            string.Format("\"{0}\" {1} --smtp-port {2} --records \"{3}\"", Path.Combine(StubEnv.StubsDir, "servers.py"), HttpPort, SmtpPort, recordsDir));
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        servers = Process.Start(info);
        servers.OutputDataReceived += delegate { };
        servers.ErrorDataReceived += delegate { };
        servers.BeginOutputReadLine();
        servers.BeginErrorReadLine();
        Stopwatch sw = Stopwatch.StartNew();
        while (!(PortOpen(HttpPort) && PortOpen(SmtpPort)) && !servers.HasExited && sw.ElapsedMilliseconds < 10000)
            Thread.Sleep(50);
        if (servers.HasExited)
            throw new InvalidOperationException("stubs/servers.py ended at once: is port " + SmtpPort + " taken?");
    }

    public static void StopServers()
    {
        if (servers == null)
            return;
        try
        {
            if (!servers.HasExited)
            {
                servers.Kill();
                servers.WaitForExit(5000);
            }
        }
        catch (InvalidOperationException)
        {
        }
        servers = null;
    }

    /// <summary>
    /// Texts the servers last started recorded of one kind (mail, bugreport, sayhello, appstat,
    /// validate), oldest first.
    /// </summary>
    public static List<string> Records(string kind)
    {
        if (recordsDir == null || !Directory.Exists(recordsDir))
            return new List<string>();
        return Directory.GetFiles(recordsDir, kind + "-*.txt")
            .OrderBy(f => int.Parse(f.Substring(f.LastIndexOf('-') + 1).Replace(".txt", "")))
            .Select(f => File.ReadAllText(f)).ToList();
    }

    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static bool PortOpen(int port)
    {
        try
        {
            using (TcpClient c = new TcpClient())
            {
                c.Connect(IPAddress.Loopback, port);
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
    }

    // ---- reflection ----

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    /// <summary>
    /// Calls a (private) method by name and arguments, e.g. a menu handler; a null argument fits
    /// any parameter.
    /// </summary>
    public static object Call(object o, string name, params object[] args)
    {
        Type t = o as Type ?? o.GetType();
        MethodInfo m = t.GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length
            && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
        return m.Invoke(o is Type ? null : o, args);
    }

    public static void Click(object o, string handler)
    {
        Call(o, handler, null, EventArgs.Empty);
    }
}
