/*
 * Tests bookmarks, memos, search, go to, crop and time sync in the log viewer, on logs built by
 * MakeLog. The helpers reach non-public handlers and fields by name through the statically
 * imported ZoooFixture. GoTo focuses a line id through gotoIdNearBy, Mark and Memo act on that
 * focused line, and BreakLines reads the ids the break list shows. Dialogs are answered by setting
 * up a reply before the call that opens them modally.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorleno;
using Xunit;
using static ZoooFixture;

/// <summary>
/// Bookmarks, memos, search, go to, crop and time sync of the log viewer as the main window opens
/// it, on a log where line k is logged at 10:00:k and every fifth line holds "needle".
/// </summary>
[Collection("Zooo")]
public class LogPussMarkTests
{
    readonly ZoooFixture zooo;
    public LogPussMarkTests(ZoooFixture zooo) { this.zooo = zooo; }

    static string MakeLog(string name, int lines = 30, int step = 1)
    {
        string dir = Path.Combine(Path.GetTempPath(), "logmarks-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, name);
        File.WriteAllLines(path, Enumerable.Range(1, lines).Select(k => string.Format(
            "01-15 10:00:{0:00}.000  1936  3160 I Tag     : {1} {2}", k * step, k % 5 == 0 ? "needle" : "line", k)).ToArray());
        return path;
    }

    static void GoTo(BnLogPussForm f, int id) { Call(f, "gotoIdNearBy", id); }
    static int Focused(BnLogPussForm f) { return f.FocusedItem.id; }
    static Hashtable Marks(BnLogPussForm f) { return Get<Hashtable>(f, "mBookmarks"); }
    static Hashtable Memos(BnLogPussForm f) { return Get<Hashtable>(f, "mMemos"); }
    static ListView BreakList(BnLogPussForm f) { return Get<ListView>(f, "lvBreakList"); }
    static string[] BreakLines(BnLogPussForm f) { return BreakList(f).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

    void Menu(string handler) { Click(zooo.Main, handler); }

    /// <summary>
    /// BookmarkToggle acts on the focused line, so marking the same id twice removes the mark.
    /// </summary>
    static void Mark(BnLogPussForm f, int id) { GoTo(f, id); f.BookmarkToggle(); }

    static void Memo(BnLogPussForm f, int id, string text)
    {
        GoTo(f, id);
        Call(f, "lvList_AfterLabelEdit", f.lvList, new LabelEditEventArgs(f.lvList.FocusedItem.Index, text));
    }

    /// <summary>
    /// Types the text into the next one-line input dialog and presses OK.
    /// </summary>
    static void Answer(string text)
    {
        ZoooFixture.Answer<SimpleInputForm2>(d => { d.tbName.Text = text; d.AcceptButton.PerformClick(); });
    }

    [Fact]
    public void BookmarksToggleStepClearAndShowOnly()
    {
        BnLogPussForm f = zooo.OpenLog(MakeLog("main.log"));
        GoTo(f, 5);
        Menu("menuLpussBmarkToggle_Click");
        GoTo(f, 12);
        Call(f, "tsbToggleBmark_Click", null, EventArgs.Empty);
        Mark(f, 20);
        Mark(f, 20);
        Assert.Equal(new[] { "5", "12" }, BreakLines(f));

        GoTo(f, 1);
        Menu("menuLpussBmarkNext_Click");
        Assert.Equal(5, Focused(f));
        Call(f, "tsbBmarkNext_Click", null, EventArgs.Empty);
        Assert.Equal(12, Focused(f));
        // At the last bookmark, Next stays where it is rather than wrapping to the first.
        Menu("menuLpussBmarkNext_Click");
        Assert.Equal(12, Focused(f));
        Menu("menuLpussBmarkPrev_Click");
        Assert.Equal(5, Focused(f));

        // Bookmarks only shows marked and memo lines; a bookmark the filter hides is stepped over.
        Memo(f, 25, "memo");
        Get<CheckBox>(f, "checkShowBookmarks").Checked = true;
        Assert.Equal(new[] { "5", "12", "25" }, Enumerable.Range(0, f.lvList.VirtualListSize).Select(i => f.lvList.Items[i].SubItems[1].Text).ToArray());
        Get<CheckBox>(f, "checkShowBookmarks").Checked = false;
        Assert.Equal(30, f.lvList.VirtualListSize);
        Get<ComboBox>(f, "tbWordHide").Text = " 5";
        Call(f, "tsbRefilter_Click", null, EventArgs.Empty);
        GoTo(f, 1);
        Call(f, "tsbBmarkNext_Click", null, EventArgs.Empty);
        Assert.Equal(12, Focused(f));
        Get<ComboBox>(f, "tbWordHide").Text = "";
        Call(f, "tsbRefilter_Click", null, EventArgs.Empty);

        Menu("menuLpussBmarkClear_Click");
        Assert.Empty(Marks(f));
        Assert.Equal(new[] { "25" }, BreakLines(f));
        f.Close();
    }

    [Fact]
    public void BreakListAndMarkBarJumpAndRemove()
    {
        BnLogPussForm f = zooo.OpenLog(MakeLog("main.log"));
        Mark(f, 5);
        Mark(f, 12);
        Memo(f, 12, "both");
        Memo(f, 20, "memo");
        Assert.Equal(new[] { "5", "12", "20" }, BreakLines(f));
        // The image gives the kind: 1 for a bookmark, 2 for a bookmark with a memo, 0 for a memo
        // alone.
        Assert.Equal(new[] { 1, 2, 0 }, BreakList(f).Items.Cast<ListViewItem>().Select(i => i.ImageIndex).ToArray());

        GoTo(f, 1);
        BreakList(f).Items[2].Selected = true;
        Assert.Equal(20, Focused(f));

        // The bar marks line 12 in blue at its height, and a click there goes to it.
        System.Drawing.Rectangle rc = Get<System.Drawing.Rectangle>(f, "rContent");
        int y = rc.Y + 11 * rc.Height / 30;
        Panel bar = Get<Panel>(f, "pnGummyHair");
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(bar.Width, bar.Height))
        {
            bar.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bar.Width, bar.Height));
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), bmp.GetPixel(rc.X + 2, y).ToArgb());
        }
        Call(f, "pnGummyHair_MouseClick", bar, new MouseEventArgs(MouseButtons.Left, 1, rc.X + 2, y, 0));
        Assert.Equal(12, Focused(f));

        BreakList(f).Items[1].Selected = true;
        Call(f, "menuBreakListRemove_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "5", "20" }, BreakLines(f));
        Call(f, "menuBreakListRemoveAllMemo_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "5" }, BreakLines(f));
        Call(f, "menuBreakListRemoveAllBMark_Click", null, EventArgs.Empty);
        Assert.Empty(BreakLines(f));
        f.Close();
    }

    [Fact]
    public void F2EditsTheMemoOfALine()
    {
        BnLogPussForm f = zooo.OpenLog(MakeLog("main.log"));
        GoTo(f, 7);
        Call(f, "lvList_KeyDown", f.lvList, new KeyEventArgs(Keys.F2));
        Call(f, "lvList_AfterLabelEdit", f.lvList, new LabelEditEventArgs(6, "look here"));
        Assert.Equal("look here", f.lvList.Items[6].Text);
        Assert.Equal(new[] { "7" }, BreakLines(f));

        // A cancelled edit keeps the memo; an empty one removes it.
        Call(f, "lvList_AfterLabelEdit", f.lvList, new LabelEditEventArgs(6, null));
        Assert.Equal("look here", Memos(f)["7"]);
        Call(f, "lvList_AfterLabelEdit", f.lvList, new LabelEditEventArgs(6, " "));
        Assert.Equal("", f.lvList.Items[6].Text);
        Assert.Empty(BreakLines(f));
        f.Close();
    }

    [Fact]
    public void MarksComeBackWithTheLogAndFollowSaveAs()
    {
        string path = MakeLog("main.log");
        BnLogPussForm f = zooo.OpenLog(path);
        Mark(f, 3);
        Memo(f, 8, "later\tthen");
        f.Close();

        // Marks are stored beside the log in a file named after it with .bmk added, so reopening
        // the same path brings them back.
        BnLogPussForm g = zooo.OpenLog(path);
        Assert.True(Marks(g).Contains("3"));
        Assert.Equal("later\tthen", Memos(g)["8"]);
        Assert.Equal(new[] { "3", "8" }, BreakLines(g));
        Assert.Equal("later\tthen", g.lvList.Items[7].Text);

        string saved = Path.Combine(Path.GetDirectoryName(path), "saved.log");
        AnswerFile(saved);
        g.tsbSaveAs_Click(null, null);
        Assert.Equal(saved, g.logFile);
        Assert.Equal(new[] { "3", "8" }, BreakLines(g));

        // Removing the last mark removes the file that kept them.
        Call(g, "menuBreakListRemoveAllMemo_Click", null, EventArgs.Empty);
        Call(g, "menuBreakListRemoveAllBMark_Click", null, EventArgs.Empty);
        // After Save As the marks moved to saved.log.bmk. With no marks left that file is removed,
        // while the one kept for the original path stays.
        Assert.False(File.Exists(saved + ".bmk"));
        Assert.True(File.Exists(path + ".bmk"));
        g.Close();
    }

    [Fact]
    public void SearchFindsNextAndPreviousMatch()
    {
        BnLogPussForm f = zooo.OpenLog(MakeLog("main.log"));
        GoTo(f, 1);
        Answer("NEED.E");
        Menu("menuLpussSearch_Click");
        Assert.Equal(5, Focused(f));
        Menu("menuLpussSearchForward_Click");
        Call(f, "tsbSearchNext_Click", null, EventArgs.Empty);
        Assert.Equal(15, Focused(f));
        Menu("menuLpussSearchBackward_Click");
        Assert.Equal(10, Focused(f));

        // A pattern that is no regular expression leaves the search as it was.
        Answer("[");
        Call(f, "tsbSearch_Click", null, EventArgs.Empty);
        Call(f, "tsbSearchPrev_Click", null, EventArgs.Empty);
        Call(f, "tsbSearchPrev_Click", null, EventArgs.Empty);
        Assert.Equal(5, Focused(f));
        f.Close();
    }

    [Fact]
    public void GoToLineNumberOrTime()
    {
        BnLogPussForm f = zooo.OpenLog(MakeLog("main.log"));
        Answer("17");
        Menu("menuGoto_Click");
        Assert.Equal(17, Focused(f));
        Answer("01-15 10:00:23");
        f.tsbGoto_Click(null, EventArgs.Empty);
        Assert.Equal(23, Focused(f));
        f.Close();
    }

    [Fact]
    public void CropKeepsTheSelectedLinesAsANewLog()
    {
        string path = MakeLog("main.log");
        BnLogPussForm f = zooo.OpenLog(path);
        Mark(f, 7);
        GoTo(f, 5);
        for (int i = 5; i < 9; i++)
            f.lvList.Items[i].Selected = true;
        Menu("menuLpussCrop_Click");

        BnLogPussForm c = (BnLogPussForm)zooo.Main.ActiveMdiChild;
        Assert.NotSame(f, c);
        Assert.Equal(Path.Combine(Path.GetDirectoryName(path), "crop5-9_main.log"), c.logFile);
        Assert.Equal(File.ReadAllLines(path).Skip(4).Take(5).ToArray(), File.ReadAllLines(c.logFile));
        Assert.Equal(new[] { "3" }, BreakLines(c));
        c.Close();
        f.Close();
    }

    [Fact]
    public void TimeSyncBringsOtherViewersToTheSameTime()
    {
        BnLogPussForm a = zooo.OpenLog(MakeLog("main.log"));
        BnLogPussForm b = zooo.OpenLog(MakeLog("system.log", 15, 2));
        GoTo(a, 11);
        Call(a, "tsbTimeSync_Click", null, EventArgs.Empty);
        Assert.Equal(6, Focused(b));
        Assert.Equal(11, Focused(a));
        b.Close();
        a.Close();
    }
}
