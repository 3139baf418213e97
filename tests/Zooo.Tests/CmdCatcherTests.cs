/*
 * Opens the command catcher from the main window's toolbar, points it at device ZD2018A0B1C2 and
 * runs adb commands through it. The test checks the echoed command line, that each run replaces
 * the output, the history list, standard error output, and stopping a command that never ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DreamyUtils;
using Lorleno;
using Xunit;

// The command catcher, opened from the toolbar, running adb commands on the stand-in device.
[Collection("Zooo")]
public class CmdCatcherTests
{
    readonly ZoooFixture fx;

    public CmdCatcherTests(ZoooFixture fx)
    {
        this.fx = fx;
    }

    static T Get<T>(object o, string field)
    {
        return ZoooFixture.Get<T>(o, field);
    }

    [Fact]
    public void RunsCommandsShowsOutputAndRunsOneAgainFromTheList()
    {
        MDIParent main = fx.Main;
        Get<ToolStripButton>(main, "toolStripButton1").PerformClick();
        // Last picks the window this click opened, even when earlier tests left others open.
        BnCmdCatcherForm form = main.MdiChildren.OfType<BnCmdCatcherForm>().Last();
        Assert.Equal(1, form.getImageIndex());
        form.setCurrentDevice("ZD2018A0B1C2");
        ToolStripTextBox command = Get<ToolStripTextBox>(form, "tstCommand");
        TextBox output = Get<TextBox>(form, "tbOutput");
        ListBox list = Get<ListBox>(form, "lbCmdList");
        Assert.True(command.Width > 100, "the command box has room to type in");

        // The help text stands in the output box until a command runs.
        string help = (string)typeof(MDIParent).Assembly.GetType("Lorleno.Properties.Resources")
            .GetProperty(Str.IsKoreanSystem() ? "help_cmdcatcher" : "help_cmdcatcher_en", ZoooFixture.Any).GetValue(null);
        // Only the first line of the help resource is compared, with any carriage return trimmed,
        // because the box holds more text after it.
        Assert.StartsWith(help.Split('\n')[0].TrimEnd('\r'), output.Text);

        command.Text = "shell getprop ro.product.model";
        Get<ToolStripButton>(form, "tsbRun").PerformClick();
        // The command runs in the background. PumpUntil keeps processing window messages until the
        // output shows the model name or it gives up, and the output text serves as the failure
        // message.
        Assert.True(StubEnv.PumpUntil(() => output.Text.Contains("ZD 2018")), output.Text);
        Assert.StartsWith("adb -s ZD2018A0B1C2 shell getprop ro.product.model", output.Text);

        command.Text = "shell ls -al /sdcard";
        Get<ToolStripButton>(form, "tsbRun").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => output.Text.Contains("Download")), output.Text);
        // The earlier model line is gone, so a run replaces the output rather than adding to it.
        Assert.DoesNotContain("ZD 2018", output.Text);

        Assert.Equal(new[] { "shell getprop ro.product.model", "shell ls -al /sdcard" }, list.Items.Cast<string>());
        list.SelectedIndex = 0;
        ZoooFixture.Call(form, "lbCmdList_DoubleClick", list, EventArgs.Empty);
        Assert.True(StubEnv.PumpUntil(() => output.Text.Contains("ZD 2018")), output.Text);
        // Running a command from the list again does not add it a second time.
        Assert.Equal(2, list.Items.Count);

        // What adb writes on stderr is shown too.
        command.Text = "shell cat /sdcard/nosuch.txt";
        Get<ToolStripButton>(form, "tsbRun").PerformClick();
        Assert.True(StubEnv.PumpUntil(() => output.Text.Contains("No such file")), output.Text);

        // A command that does not end by itself runs until Stop; then what it printed is shown.
        command.Text = "logcat -v threadtime";
        Get<ToolStripButton>(form, "tsbRun").PerformClick();
        StubEnv.PumpUntil(() => false, 1000);
        Assert.Equal("adb -s ZD2018A0B1C2 logcat -v threadtime\r\n", output.Text);
        Get<ToolStripButton>(form, "tsbStop").PerformClick();
        // The echoed line "adb -s ZD2018A0B1C2 logcat -v threadtime" plus CRLF is 42 characters,
        // so more than 60 means logcat output arrived after Stop.
        Assert.True(StubEnv.PumpUntil(() => output.Text.Length > 60, 5000), output.Text);
        form.Close();
    }
}
