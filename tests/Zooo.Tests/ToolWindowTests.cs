/*
 * Runs the property manager, file explorer and APK manager windows through their own buttons and
 * handlers, the way a user would, and checks the results on both sides. Each test opens its window
 * from the main MDI form and points it at one device serial. It then checks every effect twice:
 * once in the window's list controls, and once in the device's files under StubEnv.DeviceDir or
 * through StubEnv.Adb. Dialogs the handlers open are answered in advance with the fixture's Answer
 * helpers, before the click that shows them. Work that finishes after a delay is waited on with
 * StubEnv.PumpUntil.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorleno;
using Xunit;
using static ZoooFixture;

// Property manager, file explorer and APK manager, each opened as MDIParent opens it and driven
// through its own handlers against the stand-in device.
[Collection("Zooo")]
public class ToolWindowTests
{
    const string Serial = "ZD2018A0B1C2";
    readonly ZoooFixture fx;

    public ToolWindowTests(ZoooFixture fx)
    {
        this.fx = fx;
    }

    /// <summary>
    /// Registers a Yes answer for the next message box, so a confirmation prompt does not block the
    /// handler that raises it.
    /// </summary>
    static void AnswerYes()
    {
        ZoooFixture.AnswerMessage(text => DialogResult.Yes);
    }

    /// <summary>
    /// Fills the next SimpleInputForm with the given text and accepts it; the tests use it for
    /// folder names, new names and PC target folders.
    /// </summary>
    static void AnswerInput(string text)
    {
        ZoooFixture.Answer<SimpleInputForm>(f =>
        {
            f.tbName.Text = text;
            f.AcceptButton.PerformClick();
        });
    }

    /// <summary>
    /// Maps a device path to its file on the PC under DeviceDir/fs. The leading slash is trimmed
    /// because Path.Combine drops earlier parts when a later part is rooted: "/sdcard/New Dir"
    /// becomes DeviceDir/fs/sdcard/New Dir.
    /// </summary>
    static string DevFile(string path)
    {
        return Path.Combine(StubEnv.DeviceDir, "fs", path.TrimStart('/'));
    }

    /// <summary>
    /// Creates a new folder in the system temp path, named with a 32-hex-digit GUID so that runs
    /// and tests never share one.
    /// </summary>
    static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "zooo-toolwin-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Returns the first-column texts of a list view in display order, so tests can compare whole
    /// lists or look for one name.
    /// </summary>
    static string[] Names(ListView lv)
    {
        return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    /// <summary>
    /// Returns the most recently opened SimpleTextForm whose title starts with the given prefix;
    /// Last throws when none matches, which fails the test.
    /// </summary>
    static SimpleTextForm TextForm(string title)
    {
        return Application.OpenForms.OfType<SimpleTextForm>().Last(f => f.Text.StartsWith(title));
    }

    /// <summary>
    /// Reads the first TextBox among the form's direct child controls, which holds the shown
    /// output.
    /// </summary>
    static string TextOf(Form f)
    {
        return f.Controls.OfType<TextBox>().First().Text;
    }

    [Fact]
    public void PropertyManager_ReloadFilterEditAddSaveLoad()
    {
        MDIParent main = fx.Main;
        main.tsbPropertyManager_Click(null, null);
        BnPropMngrForm form = main.MdiChildren.OfType<BnPropMngrForm>().Last();
        ListView lvL = Get<ListView>(form, "lvPropList_L");
        ToolStripTextBox filterL = Get<ToolStripTextBox>(form, "tstFindTextL");
        // A width over 100 pixels checks that the toolbar filter box is usable, not collapsed.
        Assert.True(filterL.Width > 100, "the filter box has room to type in");

        // Shareware keeps the right panel behind the register panel, its toolbar off.
        Assert.True(main.mLicense.IsShareware());
        Assert.True(Get<Panel>(form, "panelRegister").Visible);
        Assert.False(Get<ToolStrip>(form, "toolStripRight").Enabled);

        // A device adb cannot find leaves its error and a retry line in the list.
        form.setCurrentDevice("NOSUCHDEV");
        Get<ToolStripButton>(form, "tsbRefreshL").PerformClick();
        // The exact text, including its trailing space, must appear as a row of its own.
        Assert.Contains("Try Again. ", Names(lvL));

        form.setCurrentDevice(Serial);
        Get<ToolStripButton>(form, "tsbRefreshL").PerformClick();
        // Single fails if the property is listed twice or not at all; column 1 holds the value.
        ListViewItem model = lvL.Items.Cast<ListViewItem>().Single(i => i.Text == "ro.product.model");
        Assert.Equal("ZD 2018", model.SubItems[1].Text);
        Assert.True(lvL.Items.Count > 10);

        // The filter matches names or values, case-sensitively, once typing pauses.
        filterL.Text = "ZD 2018";
        // Filtering happens after typing pauses, so the test pumps messages until the list
        // shrinks.
        Assert.True(StubEnv.PumpUntil(() => lvL.Items.Count < 5));
        Assert.Contains("ro.product.model", Names(lvL));
        Assert.All(lvL.Items.Cast<ListViewItem>(), i => Assert.True(i.Text.Contains("ZD 2018") || i.SubItems[1].Text.Contains("ZD 2018")));
        // Changing only the letter case must remove every row, which shows the match is
        // case-sensitive.
        filterL.Text = "zd 2018";
        Assert.True(StubEnv.PumpUntil(() => lvL.Items.Count == 0));

        // A read-only property refuses setprop: the error is shown and the list stays.
        filterL.Text = "ro.product.model";
        Assert.True(StubEnv.PumpUntil(() => lvL.Items.Count == 1));
        // The edit button acts on the focused row, not the selected one.
        lvL.Items[0].Focused = true;
        string message = null;
        ZoooFixture.Answer<BnPropSettingForm>(f =>
        {
            f.textValue.Text = "ZD 2019";
            f.AcceptButton.PerformClick();
        });
        ZoooFixture.AnswerMessage(text => { message = text; return DialogResult.OK; });
        Get<ToolStripButton>(form, "tsbPropEditL").PerformClick();
        Assert.StartsWith("SetProp error - ", message);
        // The value is read back from the device with getprop to confirm the rejected setprop
        // changed nothing.
        Assert.Equal("ZD 2018", StubEnv.Adb("shell getprop ro.product.model").Trim());

        // Edit the focused row: setprop goes to the device and the list reloads.
        filterL.Text = "persist.sys.locale";
        Assert.True(StubEnv.PumpUntil(() => lvL.Items.Count == 1 && lvL.Items[0].Text == "persist.sys.locale"));
        lvL.Items[0].Focused = true;
        string editedName = null;
        ZoooFixture.Answer<BnPropSettingForm>(f =>
        {
            editedName = f.textName.Text;
            f.textValue.Text = "ko-KR";
            f.AcceptButton.PerformClick();
        });
        Get<ToolStripButton>(form, "tsbPropEditL").PerformClick();
        // The edit dialog comes pre-filled with the focused row's name.
        Assert.Equal("persist.sys.locale", editedName);
        Assert.Equal("ko-KR", StubEnv.Adb("shell getprop persist.sys.locale").Trim());
        Assert.Equal("ko-KR", lvL.Items[0].SubItems[1].Text);

        // Add a new property, a value with spaces and a quote.
        filterL.Text = "persist.zooo";
        // The filter is set before adding, so after the reload only the new property can match.
        ZoooFixture.Answer<BnPropSettingForm>(f =>
        {
            f.textName.Text = "persist.zooo.note";
            f.textValue.Text = "it's on";
            f.AcceptButton.PerformClick();
        });
        Get<ToolStripButton>(form, "tsbPropAddL").PerformClick();
        Assert.Equal("it's on", StubEnv.Adb("shell getprop persist.zooo.note").Trim());
        Assert.True(StubEnv.PumpUntil(() => lvL.Items.Count == 1 && lvL.Items[0].SubItems[1].Text == "it's on"));

        // Save writes the getprop text; Load reads a file back through the same parser.
        string dir = TempDir();
        string saved = Path.Combine(dir, "props.txt");
        AnswerFile(saved);
        Get<ToolStripButton>(form, "tsbSaveFileL").PerformClick();
        // The saved file uses getprop's "[name]: [value]" lines, with the value written as it is,
        // quote included.
        Assert.Contains("[persist.zooo.note]: [it's on]", File.ReadAllText(saved));

        string other = Path.Combine(dir, "other.txt");
        File.WriteAllText(other, "[a.b.c]: [one]\n[a.b.d]: [two]\n");
        // The filter is cleared first so both loaded rows can show.
        filterL.Text = "";
        AnswerFile(other);
        Get<ToolStripButton>(form, "tsbLoadFileL").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => lvL.Items.Count == 2));
        Assert.Equal(new[] { "a.b.c", "a.b.d" }, Names(lvL));
        form.Close();
    }

    [Fact]
    public void FileExplorer_ListNavigateEditCatPullPush()
    {
        MDIParent main = fx.Main;
        main.tsbFileManager_Click(null, null);
        BnFileExplorerForm form = main.MdiChildren.OfType<BnFileExplorerForm>().Last();
        form.setCurrentDevice(Serial);
        ListView lv = Get<ListView>(form, "lvFiles");
        TreeView tv = Get<TreeView>(form, "tvFolders");
        TextBox path = Get<TextBox>(form, "tbPath");
        // curPath is the form's own current folder, which can differ from the path box. The form
        // stores it with a trailing slash.
        Func<string> curPath = () => Get<string>(form, "curPath");
        // Selects and focuses exactly one row by name and clears all others, because some handlers
        // use the selection and others the focused row.
        Action<string> select = name =>
        {
            foreach (ListViewItem i in lv.Items)
                i.Selected = i.Focused = (i.Text == name);
        };

        // The help lines are no files: a double-click or Delete on one passes them over.
        select(lv.Items[0].Text);
        Call(form, "lvFiles_DoubleClick", lv, EventArgs.Empty);
        AnswerYes();
        Call(form, "lvFiles_KeyDown", lv, new KeyEventArgs(Keys.Delete));

        // Root: the device's folders in the list and under "/" in the tree.
        Get<Button>(form, "btnGotoRoot").PerformClick();
        Assert.Contains("sdcard", Names(lv));
        // Column 2 is the type column.
        Assert.Equal("Directory", lv.Items.Cast<ListViewItem>().First(i => i.Text == "sdcard").SubItems[2].Text);
        Assert.Contains("sdcard", tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

        // The path box, a double-click into a folder, Up, and a tree node.
        path.Text = "/sdcard";
        Get<Button>(form, "btnGo").PerformClick();
        Assert.Equal("/sdcard/", curPath());
        // The names are sorted before comparing, because the display order is not what is being
        // checked.
        Assert.Equal(new[] { "DCIM", "Download" }, Names(lv).OrderBy(n => n).ToArray());
        select("Download");
        Call(form, "lvFiles_DoubleClick", lv, EventArgs.Empty);
        Assert.Equal("/sdcard/Download/", path.Text);
        Assert.Contains("readme.txt", Names(lv));
        Get<ToolStripButton>(form, "tsbGoUp").PerformClick();
        Assert.Equal("/sdcard/", curPath());
        // Setting SelectedNode fires the tree's selection handler, and the listing arrives later,
        // so the test pumps until curPath changes.
        tv.SelectedNode = tv.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "sdcard").Nodes.Cast<TreeNode>().First(n => n.Text == "DCIM");
        Assert.True(StubEnv.PumpUntil(() => curPath() == "/sdcard/DCIM/"));
        Assert.Contains("Camera", Names(lv));

        // New folder, rename, delete.
        path.Text = "/sdcard/";
        Get<Button>(form, "btnGo").PerformClick();
        AnswerInput("New Dir");
        Get<ToolStripButton>(form, "tsbNewFolder").PerformClick();
        Assert.True(Directory.Exists(DevFile("/sdcard/New Dir")));
        Assert.Contains("New Dir", Names(lv));
        select("New Dir");
        // The new name has an apostrophe, which checks that the rename survives quoting on its way
        // to the device.
        AnswerInput("Kept's");
        Get<ToolStripButton>(form, "tsbRename").PerformClick();
        Assert.True(Directory.Exists(DevFile("/sdcard/Kept's")));
        Assert.Contains("Kept's", Names(lv));
        select("Kept's");
        AnswerYes();
        Get<ToolStripButton>(form, "tsbDelete").PerformClick();
        Assert.False(Directory.Exists(DevFile("/sdcard/Kept's")));
        Assert.DoesNotContain("Kept's", Names(lv));

        // Cat shows the file; Reload reads it again.
        path.Text = "/sdcard/Download/";
        Get<Button>(form, "btnGo").PerformClick();
        select("readme.txt");
        Get<ToolStripButton>(form, "tsbCatFile").PerformClick();
        SimpleTextForm cat = TextForm("cat /sdcard/Download/readme.txt");
        Assert.Contains("This folder is the device storage.", TextOf(cat));
        // The file is changed on the PC side of the device, so Reload can only show the new text
        // by reading the file again.
        File.WriteAllText(DevFile("/sdcard/Download/readme.txt"), "changed on the device\n");
        cat.Controls.OfType<Button>().First(b => b.Text == "Reload").PerformClick();
        Assert.Contains("changed on the device", TextOf(cat));
        cat.Close();

        // Preview pulls the file into the temp folder, then hands it to the PC's program for it.
        string preview = Path.Combine(main.GetTempDir(), "readme.txt");
        if (File.Exists(preview))
            File.Delete(preview);
        // Opening the pulled file with the PC's associated program can throw Win32Exception where
        // no program is registered. Only the pull itself is checked here.
        try { Get<ToolStripButton>(form, "tsbPreview").PerformClick(); }
        catch (System.ComponentModel.Win32Exception) { }
        Assert.True(File.Exists(preview));
        File.Delete(preview);
        // With a device adb cannot find, the pull fails and nothing must be left in the temp
        // folder.
        form.setCurrentDevice("NOSUCHDEV");
        Get<ToolStripButton>(form, "tsbPreview").PerformClick();
        Assert.False(File.Exists(preview), "a failed pull leaves nothing to open");
        form.setCurrentDevice(Serial);

        // Pull to a PC folder, push a PC file, drop one to push it.
        string pc = TempDir();
        // The input dialog supplies the PC folder that Pull copies into.
        AnswerInput(pc);
        Get<ToolStripButton>(form, "tsbPull").PerformClick();
        // The pulled content is the text written at the Cat step, which shows the pull read the
        // current device file.
        Assert.Equal("changed on the device\n", File.ReadAllText(Path.Combine(pc, "readme.txt")));

        string pushed = Path.Combine(pc, "pushed.txt");
        File.WriteAllText(pushed, "from the PC");
        AnswerFile(pushed);
        Get<ToolStripButton>(form, "tsbPush").PerformClick();
        Assert.Equal("from the PC", File.ReadAllText(DevFile("/sdcard/Download/pushed.txt")));
        Assert.Contains("pushed.txt", Names(lv));

        string dropped = Path.Combine(pc, "dropped.txt");
        File.WriteAllText(dropped, "dropped");
        // Drag-drop arguments: key state 0, point (0,0), Copy allowed and chosen. The Yes answers
        // the push confirmation.
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { dropped });
        AnswerYes();
        Call(form, "lvFiles_DragDrop", lv, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal("dropped", File.ReadAllText(DevFile("/sdcard/Download/dropped.txt")));
        Assert.Contains("dropped.txt", Names(lv));
        form.Close();
    }

    // Packages an APK from a small manifest with Debian's aapt.
    static string MakeApk(string dir, string package, string version, string label)
    {
        string src = Path.Combine(dir, package);
        Directory.CreateDirectory(Path.Combine(src, "res", "values"));
        File.WriteAllText(Path.Combine(src, "AndroidManifest.xml"),
            "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"" + package + "\"" +
            " android:versionCode=\"1\" android:versionName=\"" + version + "\">" +
            "<uses-sdk android:minSdkVersion=\"14\" android:targetSdkVersion=\"27\"/>" +
            "<application android:label=\"@string/app_name\"/></manifest>");
        File.WriteAllText(Path.Combine(src, "res", "values", "strings.xml"),
            "<resources><string name=\"app_name\">" + label + "</string></resources>");
        string apk = Path.Combine(dir, package + ".apk");
        ProcessStartInfo info = new ProcessStartInfo("aapt", "package -M AndroidManifest.xml -S res" +
            " -I /usr/share/android-framework-res/framework-res.apk -F \"" + apk + "\"");
        info.WorkingDirectory = src;
        info.UseShellExecute = false;
        using (Process p = Process.Start(info))
            p.WaitForExit();
        return apk;
    }

    /// <summary>
    /// Looks the package up in the device's packages file and returns the line's third
    /// space-separated field, the install path, or null when the package is not installed. The
    /// trailing space in the prefix stops a name from matching a longer package that starts with
    /// it.
    /// </summary>
    static string Installed(string package)
    {
        string line = File.ReadAllLines(Path.Combine(StubEnv.DeviceDir, "packages")).FirstOrDefault(l => l.StartsWith(package + " "));
        return line == null ? null : line.Split(' ')[2];
    }

    [Fact]
    public void ApkManager_AddEditInfoInstallUninstallKeep()
    {
        MDIParent main = fx.Main;
        // The list is persisted next to the executable, so it is deleted first to start empty.
        string listFile = Application.ExecutablePath + ".apklist";
        File.Delete(listFile);
        string dir = TempDir();
        string apkA = MakeApk(dir, "com.example.alpha", "1.0", "Alpha");
        string apkB = MakeApk(dir, "com.example.beta", "2.5", "Beta App");
        string apkC = MakeApk(dir, "com.example.gamma", "3.1", "Gamma");

        main.tsbApkMngr_Click(null, null);
        BnApkMngrForm form = main.MdiChildren.OfType<BnApkMngrForm>().Last();
        form.setCurrentDevice(Serial);
        ListView lv = Get<ListView>(form, "lvApkList");
        // Rows are found by column 4, the package name, because the first column holds the
        // editable label.
        Func<string, ListViewItem> item = pkg => lv.Items.Cast<ListViewItem>().First(i => i.SubItems[4].Text == pkg);

        // Drop two APKs and add one through the dialog: aapt fills package, version and label.
        DataObject data = new DataObject(DataFormats.FileDrop, new[] { apkA, apkB, Path.Combine(dir, "notes.txt") });
        Call(form, "lvApkList_DragDrop", lv, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        AnswerFile(apkC);
        Get<ToolStripButton>(form, "tsbListAdd").PerformClick();
        Assert.Equal(3, lv.Items.Count);
        // Columns 1, 4, 5, 6 and 7 hold the file name, package, version, label and full path.
        Assert.Equal(new[] { "com.example.beta.apk", "com.example.beta", "2.5", "Beta App", apkB },
            new[] { 1, 4, 5, 6, 7 }.Select(c => item("com.example.beta").SubItems[c].Text));

        // Rename the label, mark a favourite (it moves to the top), check all and none.
        Call(form, "lvApkList_AfterLabelEdit", lv, new LabelEditEventArgs(item("com.example.alpha").Index, "My Alpha"));
        Assert.Equal("My Alpha", item("com.example.alpha").Text);
        ListViewItem gamma = item("com.example.gamma");
        gamma.Focused = true;
        // The click event carries (0,0), so the cursor is placed 4 pixels inside the row's icon
        // for the handler to find the row.
        Cursor.Position = lv.PointToScreen(lv.GetItemRect(gamma.Index, ItemBoundsPortion.Icon).Location + new System.Drawing.Size(4, 4));
        Call(form, "lvApkList_MouseClick", lv, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        // Marking the favourite rebuilds the list; the test waits until all three rows are back
        // with their packages. Image index 1 marks the favourite.
        Assert.True(StubEnv.PumpUntil(() => lv.Items.Count == 3 && lv.Items.Cast<ListViewItem>().All(i => i.SubItems[4].Text != "")));
        Assert.Equal("com.example.gamma", lv.Items[0].SubItems[4].Text);
        Assert.Equal(1, lv.Items[0].ImageIndex);
        Get<ToolStripButton>(form, "tsbListSelectAll").PerformClick();
        Assert.Equal(3, lv.CheckedItems.Count);
        Get<ToolStripButton>(form, "tsbListSelectNone").PerformClick();
        Assert.Empty(lv.CheckedItems);

        // Info shows the aapt dump.
        item("com.example.beta").Focused = true;
        Get<ToolStripButton>(form, "tsbApkInfo").PerformClick();
        SimpleTextForm info = TextForm("APK Info - com.example.beta.apk");
        Assert.Contains("- Version : 2.5", TextOf(info));
        Assert.Contains("application-label:'Beta App'", TextOf(info));
        info.Close();

        // Install the checked ones with -r -s (to the SD card), then uninstall them.
        Get<ToolStripButton>(form, "tsbOptForwardLock").Checked = false;
        Get<ToolStripButton>(form, "tsbOptReinstall").Checked = true;
        Get<ToolStripButton>(form, "tsbOptSdCard").Checked = true;
        item("com.example.alpha").Checked = item("com.example.beta").Checked = true;
        Get<ToolStripButton>(form, "tsbApkInstall").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => Installed("com.example.beta") != null && Installed("com.example.alpha") != null));
        Assert.StartsWith("/mnt/asec/", Installed("com.example.alpha"));
        Assert.Contains("-s " + Serial + " install -r -s \"" + apkA + "\"", Get<TextBox>(main, "tbOutput").Text);
        // The next batch must wait until the install batch has finished, the button is enabled
        // again and the loading circle is hidden.
        Assert.True(StubEnv.PumpUntil(() => Get<ToolStripButton>(form, "tsbApkInstall").Enabled && !Get<FenmeTec.LoadingCircle>(form, "loadingCircle").Visible));
        AnswerYes();
        Get<ToolStripButton>(form, "tsbApkUninstall").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => Installed("com.example.beta") == null && Installed("com.example.alpha") == null));
        Assert.True(StubEnv.PumpUntil(() => Get<ToolStripButton>(form, "tsbApkInstall").Enabled));

        // A checked APK whose file is gone is passed over and the next one still installs; uninstall
        // passes over one with no package name. Both batches end with the loading circle stopped.
        FenmeTec.LoadingCircle circle = Get<FenmeTec.LoadingCircle>(form, "loadingCircle");
        // gone.apk never existed, so it becomes row 3 with no package name. Alpha and beta stay
        // checked from before, and alpha's file is then moved away.
        data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "gone.apk") });
        Call(form, "lvApkList_DragDrop", lv, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        lv.Items[3].Checked = true;
        File.Move(apkA, apkA + ".gone");
        Get<ToolStripButton>(form, "tsbApkInstall").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => Installed("com.example.beta") != null && !circle.Visible));
        File.Move(apkA + ".gone", apkA);
        AnswerYes();
        Get<ToolStripButton>(form, "tsbApkUninstall").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => Installed("com.example.beta") == null && !circle.Visible));
        // The empty row is removed and the list saved directly, so the reopened window sees
        // exactly three rows.
        lv.Items[3].Remove();
        Call(form, "SaveApkList");

        // The list, the checks and the options are there again in the next window.
        form.Close();
        main.tsbApkMngr_Click(null, null);
        form = main.MdiChildren.OfType<BnApkMngrForm>().Last();
        lv = Get<ListView>(form, "lvApkList");
        Assert.True(StubEnv.PumpUntil(() => lv.Items.Count == 3 && lv.Items[2].SubItems[4].Text != ""));
        // The reopened list keeps the favourite first and the renamed label. Its checks and its
        // SD-card and forward-lock options are restored too.
        Assert.Equal(new[] { "com.example.gamma.apk", "My Alpha", "com.example.beta.apk" }, Names(lv));
        Assert.Equal(new[] { "My Alpha", "com.example.beta.apk" }, lv.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
        Assert.True(Get<ToolStripButton>(form, "tsbOptSdCard").Checked);
        Assert.False(Get<ToolStripButton>(form, "tsbOptForwardLock").Checked);

        // Delete the one checked APK, then clear all.
        lv.Items[1].Checked = false;
        Get<ToolStripButton>(form, "tsbListDelete").PerformClick();
        Assert.Equal(new[] { "com.example.gamma.apk", "My Alpha" }, Names(lv));
        AnswerYes();
        Get<ToolStripButton>(form, "tsbListClearAll").PerformClick();
        Assert.Empty(lv.Items);
        // Clear All also rewrites the saved list file as empty.
        Assert.Equal("", File.ReadAllText(listFile));
        form.Close();
        File.Delete(listFile);
    }
}
