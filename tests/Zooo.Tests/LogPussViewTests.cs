/*
 * Opens logs in the viewer from the main window and checks how each line layout splits into
 * columns. It also covers the filter and highlight boxes, copying, Save As and Combine, and the
 * view switches; the later tests call the parser and filter methods directly. Each test writes its
 * logs into its own temporary directory, removed in Dispose. Modal dialogs are answered by setting
 * up a reply before the handler that opens them runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lorleno;
using Xunit;
using static ZoooFixture;

/// <summary>
/// The log viewer as the main window opens it: reading each log layout, filters, highlights,
/// copying, Save As and Combine, and the view switches.
/// </summary>
[Collection("Zooo")]
public class LogPussViewTests : IDisposable
{
    // One line of each layout the fixed parsers know, and one line none knows.
    static readonly string[] Lines = {
        "07-30 11:55:55.953  1936  3160 E File    : alpha threadtime",
        "07-30 11:55:56.953057  1936  3161 W Prof    : beta six digits",
        "07-30 11:55:57.710 I/ActivityManager(  340): gamma brief",
        "<6>[ 2815.622430 / 07-30 11:55:58.600]wlan: delta kernel",
        "plain text line",
    };

    readonly ZoooFixture zooo;
    readonly string dir = Path.Combine(Path.GetTempPath(), "logpuss-view-" + Guid.NewGuid().ToString("N"));
    public LogPussViewTests(ZoooFixture zooo) { this.zooo = zooo; Directory.CreateDirectory(dir); }
    public void Dispose() { Directory.Delete(dir, true); }

    string Temp(string name, string[] lines, Encoding enc = null)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, string.Join("\n", lines) + "\n", enc ?? new UTF8Encoding(false));
        return path;
    }

    static string Row(BnLogPussForm f, int i)
    {
        // Skip(2) drops the memo and line id columns, leaving date, time, priority, pid, tid, tag
        // and message joined with '|'.
        return string.Join("|", f.lvList.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
    }

    static int Rows(BnLogPussForm f) { return f.lvList.VirtualListSize; }

    /// <summary>
    /// Answers the next common dialog (file, colour, font) that a handler opens modally.
    /// </summary>
    static void Answer(Action<CommonDialog, Form> act)
    {
        // A Windows Forms timer ticks on the UI thread, so it keeps firing while the modal dialog
        // runs its own message loop and can reach that dialog's form.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) => {
            foreach (Form fm in Application.OpenForms.Cast<Form>().ToList())
            {
                // A common dialog is found through a non-public field named owner on the form that
                // hosts it. Forms without that field, or where it holds something else, are passed
                // over.
                FieldInfo fi = fm.GetType().GetField("owner", Any);
                CommonDialog d = (fi == null) ? null : fi.GetValue(fm) as CommonDialog;
                if (d == null) continue;
                t.Stop();
                act(d, fm);
                return;
            }
        };
        t.Start();
    }

    static void PointAt(BnLogPussForm f, int row, int col)
    {
        Rectangle r = f.lvList.Items[row].SubItems[col].Bounds;
        // Moves the real mouse cursor 3 pixels into the cell at half its height. The menu and
        // right-click handlers below then act on the cell PointAt chose.
        Cursor.Position = f.lvList.PointToScreen(new Point(r.X + 3, r.Y + r.Height / 2));
    }

    [Fact]
    public void OpenFillsColumnsOfEachLayoutAndRereadsOnEncoding()
    {
        zooo.Main.tsbLogCatFilter_Click(null, null);
        BnLogPussForm help = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.True(StubEnv.PumpUntil(() => Rows(help) > 0), "a new viewer shows the help text");
        help.Close();

        // UTF-16 without a byte order mark reads as garbage until the encoding is chosen.
        string path = Temp("main.log", Lines, new UnicodeEncoding(false, false));
        BnLogPussForm f = zooo.OpenLog(path);
        Assert.NotEqual("07-30|11:55:55.953|E|1936|3160|File|alpha threadtime", Row(f, 0));

        // Encoding entry 2 rereads the file, after which all five lines come back parsed.
        Get<ToolStripComboBox>(f, "tscbEncoding").SelectedIndex = 2;
        Assert.Equal(5, Rows(f));
        Assert.Equal("07-30|11:55:55.953|E|1936|3160|File|alpha threadtime", Row(f, 0));
        Assert.Equal("07-30|11:55:56.953057|W|1936|3161|Prof|beta six digits", Row(f, 1));
        // In the brief layout the pid comes from inside the parentheses without its spaces, and
        // there is no tid.
        Assert.Equal("07-30|11:55:57.710|I|340||ActivityManager|gamma brief", Row(f, 2));
        // For a kernel line the uptime follows the time in parentheses and the priority is V. The
        // pid column holds the level "6:INFO" from <6>, the tag is the text before ':', and the
        // message keeps that text.
        Assert.Equal("07-30|11:55:58.600 ( 2815.622430)|V|6:INFO||wlan|wlan: delta kernel", Row(f, 3));
        Assert.Equal("||||||plain text line", Row(f, 4));

        // A file dropped on the viewer opens in a window of its own.
        string dropped = Temp("drop.log", Lines.Take(2).ToArray());
        // The drop is built as FileDrop data holding one path, the form a file drag delivers.
        Call(f, "BnLogPussForm_DragDrop", f, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }),
            0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        BnLogPussForm g = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.Equal(dropped, g.logFile);
        Assert.Equal(2, Rows(g));

        // Open asks for a file and shows it in a new window; Recent reopens an earlier one there.
        AnswerFile(path);
        g.tsbFileOpen_Click(null, null);
        BnLogPussForm h = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.Equal(path, h.logFile);
        Get<ToolStripDropDownButton>(h, "tsddbRecentFiles").DropDownItems[1].PerformClick();
        Assert.Equal(dropped, h.logFile);
        h.Close();
        g.Close();
        f.Close();
    }

    [Fact]
    public void FilterBoxesHideAndShowLinesAndKeepHistory()
    {
        BnLogPussForm f = zooo.OpenLog(Temp("main.log", Lines));
        ComboBox wordShow = Get<ComboBox>(f, "tbWordShow");

        wordShow.Text = "alpha|gamma|delta";
        // Box text takes effect after a typing pause, hence the waits. The show list keeps alpha,
        // gamma and delta; Act* then hides the ActivityManager line, and pid 1936 hides the alpha
        // line, leaving only delta.
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 3));
        Get<ComboBox>(f, "tbTagHide").Text = "Act*";
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 2));
        Get<TextBox>(f, "tbPidHide").Text = "1936";
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 1));
        Assert.Equal("wlan: delta kernel", f.lvList.Items[0].SubItems[8].Text);

        // The list's menu adds the clicked cell to the box of its column.
        Call(f, "btnClearFilterPid_Click", null, null);
        Call(f, "btnClearFilterTag_Click", null, null);
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 3));
        // Column 7 is the tag, so for row 0 the cell is "File". Opening the menu records it, and
        // the hide item puts it in the tag hide box, cutting the rows from 3 to 2.
        PointAt(f, 0, 7);
        Call(f, "contextListView_Opening", null, new System.ComponentModel.CancelEventArgs());
        Call(f, "menuLvListAddFilterHide_Click", null, null);
        Assert.Equal("File", Get<ComboBox>(f, "tbTagHide").Text);
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 2));

        // Each box keeps its own history; the clear button empties both boxes of its group.
        Call(f, "timerSaveMru_Tick", null, null);
        // The history is saved on a timer tick, called here at once. Text goes only into the
        // history of the box it was typed in.
        Assert.Contains("alpha|gamma|delta", wordShow.Items.Cast<object>().Select(o => o.ToString()));
        Assert.DoesNotContain("alpha|gamma|delta", Get<ComboBox>(f, "tbWordHide").Items.Cast<object>().Select(o => o.ToString()));
        // A filter that hides every line leaves an empty list.
        wordShow.Text = "no such line";
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 0));
        Call(f, "btnClearFilterWord_Click", null, null);
        Call(f, "btnClearFilterTag_Click", null, null);
        Assert.Equal("", wordShow.Text);
        Assert.True(StubEnv.PumpUntil(() => Rows(f) == 5));
        f.Close();
    }

    /// <summary>
    /// Paints the message cell of a row the way the list does and counts the pixels of a colour.
    /// </summary>
    static int PaintCount(BnLogPussForm f, int row, Color c)
    {
        ListViewItem item = f.lvList.Items[row];
        Rectangle r = item.SubItems[8].Bounds;
        // The bitmap reaches to the cell's right and bottom edges, so the cell can be painted at
        // its own list coordinates.
        using (Bitmap bmp = new Bitmap(r.Right, r.Bottom))
        using (Graphics g = Graphics.FromImage(bmp))
        {
            Call(f, "lvList_DrawSubItem", f.lvList, new DrawListViewSubItemEventArgs(g, r, item, item.SubItems[8], row, 8,
                f.lvList.Columns[8], 0));
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
            return n;
        }
    }

    [Fact]
    public void HighlightWordsDrawInTheirLabelColoursUntilCleared()
    {
        BnLogPussForm f = zooo.OpenLog(Temp("main.log", Lines));
        Label lb1 = Get<Label>(f, "lbHilight1"), lb3 = Get<Label>(f, "lbHilight3");

        Get<ComboBox>(f, "tbHlight1").Text = "alpha";
        // Words in a box are split at '|' with spaces trimmed, so "threadtime" is found in row 0
        // while "nothing" matches nowhere.
        Get<ComboBox>(f, "tbHlight3").Text = "nothing | threadtime";
        Assert.True(PaintCount(f, 0, lb1.BackColor) > 20);
        Assert.True(PaintCount(f, 0, lb3.BackColor) > 20);
        Assert.Equal(0, PaintCount(f, 1, lb1.BackColor));

        // A label click picks the colour of its words.
        Answer((d, fm) => { ((ColorDialog)d).Color = Color.Lime; fm.DialogResult = DialogResult.OK; });
        // The colour dialog this click opens is answered by the reply set up just before it.
        // Setting DialogResult to OK closes the dialog, and the chosen colour becomes the label's
        // text colour.
        Call(f, "lbHilight_Click", lb1, EventArgs.Empty);
        Assert.Equal(Color.Lime.ToArgb(), lb1.ForeColor.ToArgb());
        Assert.True(PaintCount(f, 0, Color.Lime) > 0);

        Call(f, "btnClearHilight_Click", null, null);
        Assert.Equal("", f.sHilightAll);
        Assert.Equal(0, PaintCount(f, 0, lb1.BackColor));
        f.Close();
    }

    [Fact]
    public void CopyTakesSelectedLinesACellAndAColumn()
    {
        BnLogPussForm f = zooo.OpenLog(Temp("main.log", Lines));
        f.lvList.SelectedIndices.Clear();
        f.lvList.Items[0].Selected = true;
        f.lvList.Items[2].Selected = true;

        Call(f, "lvList_KeyDown", f.lvList, new KeyEventArgs(Keys.Control | Keys.C));
        // Ctrl+C copies the raw text of the selected rows in order, each ending with CRLF.
        Assert.Equal(Lines[0] + "\r\n" + Lines[2] + "\r\n", Clipboard.GetText());

        PointAt(f, 2, 7);
        f.lvList.FocusedItem = f.lvList.Items[2];
        // A right click copies the single cell under the cursor, here the tag of row 2.
        Call(f, "lvList_MouseClick", f.lvList, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        Assert.Equal("ActivityManager", Clipboard.GetText());

        Call(f, "contextListView_Opening", null, new System.ComponentModel.CancelEventArgs());
        // The copy column handler lives on the main window and copies the tag column of both
        // selected rows.
        zooo.Main.GetType().GetMethod("menuLpussCopyCol_Click", Any).Invoke(zooo.Main, new object[] { null, null });
        Assert.Equal("File\r\nActivityManager\r\n", Clipboard.GetText());
        f.Close();
    }

    [Fact]
    public void SaveAsWritesAndReopensAndCombineMergesByTime()
    {
        BnLogPussForm f = zooo.OpenLog(Temp("main.log", Lines.Take(3).ToArray()));
        string saved = Path.Combine(dir, "saved.log");
        AnswerFile(saved);
        f.tsbSaveAs_Click(null, null);
        // Save As writes the lines unchanged with LF endings, and the viewer then shows the saved
        // file.
        Assert.Equal(string.Join("\n", Lines.Take(3)) + "\n", File.ReadAllText(saved));
        Assert.Equal(saved, f.logFile);
        Assert.Equal(3, Rows(f));

        string other = Temp("system.log", new[] {
            "07-30 11:55:56.000  2000  2001 I Other   : between one and two",
            "07-30 11:55:59.000  2000  2001 I Other   : after all" });
        AnswerFile(other);
        // Combine orders lines by time: 11:55:56.000 falls between 11:55:55.953 and
        // 11:55:56.953057, and 11:55:59.000 comes last. The result opens in a new window from a
        // file ending in _merged.log.
        Call(f, "tsbFileCombine_Click", null, null);
        BnLogPussForm merged = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.NotSame(f, merged);
        Assert.EndsWith("_merged.log", merged.logFile);
        Assert.Equal(new[] { "alpha threadtime", "between one and two", "beta six digits", "gamma brief", "after all" },
            Enumerable.Range(0, Rows(merged)).Select(i => merged.lvList.Items[i].SubItems[8].Text).ToArray());
        File.Delete(merged.logFile);
        merged.Close();

        // Cancel, and so does the window's close box, stops the merge before anything is saved.
        string big = Temp("big.log", Enumerable.Repeat(Lines[0], 200000).ToArray());
        // 200000 lines keep the merge running long enough to be stopped, once by Cancel and once
        // by closing the window.
        foreach (Action<BnLogMerger> stop in new Action<BnLogMerger>[] { m => Click(m, "btnCancel_Click"), m => m.Close() })
        {
            BnLogMerger cancelled = null;
            // Replies are set up for the merger window, for a message box answered OK, and for the
            // file dialog that picks big.log.
            Answer<BnLogMerger>(m => { cancelled = m; stop(m); });
            AnswerMessage(text => DialogResult.OK);
            AnswerFile(big);
            Call(f, "tsbFileCombine_Click", null, null);
            // The merger's worker may run for a while after the stop, so this waits up to 60
            // seconds before reading its target path dst.
            Assert.True(StubEnv.PumpUntil(() => !Get<System.ComponentModel.BackgroundWorker>(cancelled, "bgwMerger").IsBusy, 60000));
            string dst = Get<string>(cancelled, "dst");
            bool written = File.Exists(dst);
            File.Delete(dst);
            Assert.False(written);
        }
        f.Close();
    }

    [Fact]
    public void ViewSwitchesFullScreenGridColumnsFontRefilterAndSort()
    {
        BnLogPussForm f = zooo.OpenLog(Temp("main.log", Enumerable.Range(1, 10).Select(i => Lines[0].Replace("alpha", "n" + i)).ToArray()));

        f.tsbFullScreen.Checked = true;
        Assert.True(zooo.Main.FullScreenMode);
        f.tsbFullScreen.Checked = false;
        Assert.False(zooo.Main.FullScreenMode);

        Get<ToolStripButton>(f, "tsbShowGrid").Checked = true;
        Assert.True(f.lvList.GridLines);

        ColumnHeader chDate = Get<ColumnHeader>(f, "chDate");
        int width = chDate.Width;
        Get<CheckBox>(f, "cbHeadDate").Checked = false;
        // Unchecking a column's box sets its width to 0, and checking it again brings back the
        // width it had.
        Assert.Equal(0, chDate.Width);
        Get<CheckBox>(f, "cbHeadDate").Checked = true;
        Assert.Equal(width, chDate.Width);

        Answer((d, fm) => { ((FontDialog)d).Font = new Font(FontFamily.GenericMonospace, 12); fm.DialogResult = DialogResult.OK; });
        Call(f, "tsbSetFontType_Click", null, null);
        Assert.Equal(12, (int)f.lvList.Font.Size);
        Assert.Equal(FontFamily.GenericMonospace.Name, Get<ToolStripButton>(f, "tsbSetFontType").Text);

        // Refilter applies the boxes at once, without waiting for the typing pause.
        Get<ComboBox>(f, "tbWordShow").Text = "n7";
        Call(f, "tsbRefilter_Click", null, null);
        Assert.Equal(1, Rows(f));
        Get<ComboBox>(f, "tbWordShow").Text = "";
        Call(f, "tsbRefilter_Click", null, null);

        // The bookmark list sorts its line column as numbers.
        foreach (int row in new[] { 8, 1, 9 }) f.lvList.Items[row].Selected = true;
        f.BookmarkToggle();
        ListView breaks = Get<ListView>(f, "lvBreakList");
        Call(f, "lvBreakList_ColumnClick", breaks, new ColumnClickEventArgs(0));
        Assert.Equal(new[] { "2", "9", "10" }, breaks.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        Call(f, "lvBreakList_ColumnClick", breaks, new ColumnClickEventArgs(0));
        Assert.Equal(new[] { "10", "9", "2" }, breaks.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        f.BookmarkClearAll();
        f.Close();
    }

    static string Parsed(BnLogPussItem p)
    {
        return string.Join("|", p.date, p.time, p.pri, p.pid, p.tid, p.tag, p.msg);
    }

    [Fact]
    public void ParserMapsEachLayoutAndLevel()
    {
        zooo.Main.tsbLogCatFilter_Click(null, null);
        BnLogPussForm f = (BnLogPussForm)zooo.Main.ActiveMdiChild;

        // Fixed layouts: fields by column, pid and tid trimmed, kernel level as priority.
        Assert.Equal("07-30|11:55:55.953|E|1936|3160|File|alpha threadtime", Parsed(f.Log_MFL_Parse(Lines[0])));
        Assert.Equal("07-30|11:55:56.953057|W|1936|3161|Prof|beta six digits", Parsed(f.Log_MFL_Parse(Lines[1])));
        Assert.Equal("07-30|11:55:57.710|I|340||ActivityManager|gamma brief", Parsed(f.Log_MFL_Parse(Lines[2])));
        Assert.Equal("07-30|11:55:58.600 ( 2815.622430)|V|6:INFO||wlan|wlan: delta kernel", Parsed(f.Log_MFL_Parse(Lines[3])));
        // Kernel lines the patterns take: the level becomes priority, the text up to ':' the tag.
        Assert.Equal("07-05|15:43:35.465|W|3:ERROR||bssid=[EB]|bssid=[EB]: New Candidate",
            Parsed(f.Log_MFL_Parse("<3>[07-05 15:43:35.465] bssid=[EB]: New Candidate")));
        // A one-digit month is padded with a space and still takes the fixed kernel layout.
        Assert.Equal("7-05|15:43:37.528 ( 3288.899489)|I|4:WARNING||ioctl|ioctl: test printk",
            Parsed(f.Log_MFL_Parse("<4>[ 3288.899489 /  7-05 15:43:37.528]ioctl: test printk")));
        // Named levels map onto letters; the component and id are folded into the message.
        Assert.Equal("2013-01-08|21:35:56.330|I||1641|WebProcess|[WebProcess:1641] CONSOLE: js loaded",
            Parsed(f.Log_MFL_Parse("2013-01-08 21:35:56.330 [INFO] [WebProcess:1641 (Renderer)] - CONSOLE: js loaded")));
        // A level name with no matching letter, such as [NOTE], gives priority V and leaves the
        // tag empty.
        Assert.Equal("2012-02-20|22:33:24|V||||odd level",
            Parsed(f.Log_MFL_Parse("2012-02-20 22:33:24 [NOTE] odd level")));
        // Syslog lines: "name[tid]:" splits off, the host moves to pid, "[ERR]" gives the priority.
        Assert.Equal("Dec  4|12:21:50|E|host|77|kernel|kernel[77]: [ERR] PCI Bus",
            Parsed(f.Log_MFL_Parse("Dec  4 12:21:50 host kernel[77]: [ERR] PCI Bus")));
        // A line no layout knows keeps its whole text as the message.
        Assert.Equal("||||||plain text line", Parsed(f.Log_MFL_Parse("plain text line")));
        // orgStr keeps the line as read, even when nothing was parsed from it.
        Assert.Equal("plain text line", f.Log_MFL_Parse("plain text line").orgStr);
        f.Close();
    }

    static bool Msg(BnLogPussForm f, string msg, string show, string hide, bool ignoreCase, bool exact)
    {
        // The show and hide texts are split at '|' the way the boxes are, then passed as arrays
        // along with the case and exact-match switches.
        return (bool)Call(f, "WeighUpMsgFilter", msg, show.Split('|'), hide.Split('|'), ignoreCase, exact);
    }

    [Fact]
    public void WordAndTagFilterRules()
    {
        zooo.Main.tsbLogCatFilter_Click(null, null);
        BnLogPussForm f = (BnLogPussForm)zooo.Main.ActiveMdiChild;

        Assert.True(Msg(f, "anything", "", "", false, false));
        // Terms are trimmed, so " disk" matches "disk full". Case counts unless ignoreCase is set,
        // as the next two lines show.
        Assert.True(Msg(f, "disk full", "net | disk", "", false, false));
        Assert.False(Msg(f, "Disk full", "net|disk", "", false, false));
        Assert.True(Msg(f, "Disk full", "net|disk", "", true, false));
        Assert.False(Msg(f, "", "disk", "", true, false));
        // A hide term wins over a show term. "|" gives only empty hide terms, which hide nothing.
        Assert.False(Msg(f, "disk full", "disk", "full", false, false));
        Assert.True(Msg(f, "disk full", "", "|", false, false));

        // Tags hide exactly, with '*' at either end as a wildcard.
        Assert.True(Msg(f, "ActivityManager", "", "Activity", false, true));
        Assert.False(Msg(f, "ActivityManager", "", "ActivityManager", false, true));
        Assert.False(Msg(f, "ActivityManager", "", "Activity*", false, true));
        Assert.False(Msg(f, "ActivityManager", "", "*Manager", false, true));
        Assert.False(Msg(f, "ActivityManager", "", "*ivityMan*", false, true));
        // "*ivityMan" has its wildcard only at the front, so the tag would have to end in
        // ivityMan.
        Assert.True(Msg(f, "ActivityManager", "", "*ivityMan", false, true));
        // With ignoreCase on, "activity*" hides ActivityManager; with it off, the next line shows
        // it stays.
        Assert.False(Msg(f, "ActivityManager", "", "activity*", true, true));
        Assert.True(Msg(f, "ActivityManager", "", "activity*", false, true));
        // A lone '*' hides every tag, and a tag matched by any one term of the list stays hidden.
        Assert.False(Msg(f, "ActivityManager", "", "*", false, true));
        Assert.False(Msg(f, "B", "", "A|B", false, true));
        f.Close();
    }

    [Fact]
    public void PidTidAndPriorityRules()
    {
        zooo.Main.tsbLogCatFilter_Click(null, null);
        BnLogPussForm f = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        // The set helper fills the pid show, pid hide, tid show and tid hide boxes. It then calls
        // updateFilterKeyWords so the new terms are used without the typing pause.
        Func<string, string, bool> ids = (pid, tid) => (bool)Call(f, "WeighUpPidTidFilter", pid, tid);
        Action<string, string, string, string> set = (ps, ph, ts, th) => {
            f.setFilter("", "", "", "", ps, ph, ts, th);
            Call(f, "updateFilterKeyWords");
        };

        set("", "12", "", "");
        // Pid terms match whole values, so hiding 12 leaves 123 shown.
        Assert.True(ids("123", "1"));
        Assert.False(ids("12", "1"));
        set("12|34|", "34", "", "");
        // Hide wins over show for 34, and the empty term in "12|34|" does not let an empty pid
        // through.
        Assert.True(ids("12", "1"));
        Assert.False(ids("34", "1"));
        Assert.False(ids("", "1"));
        set("12", "", "7", "");
        Assert.True(ids("12", "7"));
        Assert.False(ids("12", "8"));
        set("", "", "", " 8 ");
        Assert.False(ids("12", "8"));

        // Priority boxes: an unchecked level hides its lines, and lines of no level with it.
        set("", "", "", "");
        BnLogPussItem d = f.Log_MFL_Parse("07-30 11:55:55.953  1936  3160 D File    : debug");
        BnLogPussItem e = f.Log_MFL_Parse("07-30 11:55:55.953  1936  3160 E File    : error");
        BnLogPussItem none = f.Log_MFL_Parse("plain");
        Func<BnLogPussItem, bool> check = it => (bool)Call(f, "CheckFilter", it);
        // A line with no priority passes while every box is checked. Once D is unchecked, it is
        // hidden together with the D lines.
        Assert.True(check(none));
        Get<CheckBox>(f, "checkPriD").Checked = false;
        Assert.False(check(d));
        Assert.True(check(e));
        Assert.False(check(none));
        Get<CheckBox>(f, "checkPriD").Checked = true;

        // "Bookmarks only" shows marked lines whatever the other filters say.
        e.id = 5;
        d.id = 6;
        Get<Hashtable>(f, "mBookmarks")["5"] = "x";
        f.GetType().GetField("bShowBookmarkOnly", Any).SetValue(f, true);
        f.setFilter("nothing", "", "", "", "", "", "", "");
        Call(f, "updateFilterKeyWords");
        Assert.True(check(e));
        Assert.False(check(d));
        f.GetType().GetField("bShowBookmarkOnly", Any).SetValue(f, false);
        Get<Hashtable>(f, "mBookmarks").Clear();
        f.Close();
    }
}
