/*
 * Checks Reg's registry-backed settings, Str's language switch and HTML stripping, how update info
 * is read from a list, and how network calls fail. RegTests fixes Reg.AppName before each test, so
 * every value lands under one key. ReadInAnotherProcess reads a value back in a separate process
 * to show that it reached the registry. MyUpdateTests writes a small pipe-separated list to a
 * temporary file and passes the file's URI where a download address would go.
 */
using System;
using System.Windows.Forms;
using DreamyUtils;
using Xunit;

namespace DreamyUtils.Tests
{
    public class RegTests
    {
        public RegTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test here;
            // ReadInAnotherProcess also joins this name into the registry path it opens.
            Reg.AppName = "DreamyUtilsTests";
        }

        [Fact]
        public void SettingsRoundTripWithAndWithoutCategory()
        {
            Reg.SettingValue_SET("Plain", "one");
            Reg.SettingValue_SET("Cat", "Plain", "two");
            Assert.Equal("one", Reg.SettingValue_GET("Plain", "x"));
            Assert.Equal("two", Reg.SettingValue_GET("Cat", "Plain", "x"));
            Assert.Equal("def", Reg.SettingValue_GET("Cat", "Missing", "def"));
            Assert.Equal("one", (string)Reg.GetRegistryKey().GetValue("Plain"));
        }

        [Fact]
        public void AKeptKeyStaysWritableAfterSettingsCalls()
        {
            // The key is taken before the other SET and GET calls. A write through it afterwards
            // must still reach the same values that SettingValue_GET reads.
            Microsoft.Win32.RegistryKey kept = Reg.GetRegistryKey();
            Reg.SettingValue_SET("Other", "x");
            Reg.SettingValue_GET("Cat", "Other", "x");
            kept.SetValue("Kept", "yes");
            Assert.Equal("yes", Reg.SettingValue_GET("Kept", ""));
        }

        static string ReadInAnotherProcess(string name)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("csharp");
            info.UseShellExecute = false;
            // Redirection needs UseShellExecute off. The script line goes in on standard input,
            // and the printed value comes back on standard output.
            info.RedirectStandardInput = info.RedirectStandardOutput = true;
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
            {
                p.StandardInput.WriteLine("print(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@\"Software\\Lorleno\\" + Reg.AppName + "\").GetValue(\"" + name + "\"));");
                p.StandardInput.Close();
                return p.StandardOutput.ReadToEnd().Trim();
            }
        }

        [Fact]
        public void FakeLanguageDecidesKoreanSystem()
        {
            // Language 2 counts as Korean and 1 does not. 0 falls back to whether the current UI
            // culture's two-letter code is "ko".
            Str.SetFakeLanguage(2);
            Assert.True(Str.IsKoreanSystem());
            // Zooo restarts to take the language: the program started right after reads it.
            Assert.Equal("2", ReadInAnotherProcess("FakeLanguage"));
            Str.SetFakeLanguage(1);
            Assert.False(Str.IsKoreanSystem());
            Assert.Equal("1", ReadInAnotherProcess("FakeLanguage"));
            Str.SetFakeLanguage(0);
            Assert.Equal(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko", Str.IsKoreanSystem());
        }
    }

    public class StrTests
    {
        [Fact]
        public void StripHtmlRemovesTagsAndEntities()
        {
            Assert.Equal("OK & done", Str.StripHTML("<html><body><b>OK</b> &amp; done</body></html>"));
        }
    }

    public class MyUpdateTests
    {
        static string InfoUrl()
        {
            string file = System.IO.Path.GetTempFileName();
            // The fifth field of the Zooo row holds a backslash followed by n, which
            // GetUpdateInfo2 hands back as a real line break.
            System.IO.File.WriteAllText(file, "# app|version|url|kr|en|date|extra\nADB|1.0.41|http://h/adb.zip|||2018-01-01|\n"
                + "Zooo|2.0.2018.6800|http://h/zooo|new kr|line1\\nline2|2018-09-01|x\n");
            return new Uri(file).AbsoluteUri;
        }

        [Fact]
        public void UpdateInfoPicksTheNamedApp()
        {
            string ver, url, kr, en, date, extra;
            // The name "zooo" finds the row "Zooo", so names match regardless of case; an unlisted
            // app and an unreachable address both give false.
            Assert.True(MyUpdate.GetUpdateInfo2("zooo", InfoUrl(), out ver, out url, out kr, out en, out date, out extra));
            Assert.Equal("2.0.2018.6800", ver);
            Assert.Equal("http://h/zooo", url);
            Assert.Equal("line1\nline2", en);
            Assert.False(MyUpdate.GetUpdateInfo2("CaptureOwl", InfoUrl(), out ver, out url, out kr, out en, out date, out extra));
            Assert.False(MyUpdate.GetUpdateInfo2("Zooo", "http://127.0.0.1:9/none", out ver, out url, out kr, out en, out date, out extra));
        }

        [Fact]
        public void UpdateIsAvailableOnlyForANewerBuild()
        {
            string ver = "", url = "", kr = "", en = "", date = "", extra = "";
            // Build 6721 is older than the last part of 2.0.2018.6800, so an update is offered. At
            // 6800 none is offered, yet ver is still filled in.
            Assert.True(MyUpdate.IsUpdateAvailable2("Zooo", InfoUrl(), 6721, ref ver, ref url, ref kr, ref en, ref date, ref extra));
            Assert.False(MyUpdate.IsUpdateAvailable2("Zooo", InfoUrl(), 6800, ref ver, ref url, ref kr, ref en, ref date, ref extra));
            Assert.Equal("2.0.2018.6800", ver);
        }
    }

    public class INetTests
    {
        [Fact]
        public void NetworkFailuresGiveEmptyReplyAndFalse()
        {
            // Nothing listens on port 9 of the loopback address, so both calls fail; they report
            // it as an empty reply and false instead of throwing.
            Assert.Equal("", INet.SendRequestPost("http://127.0.0.1:9/write.php", "a=b"));
            Assert.False(INet.DownloadFile("http://127.0.0.1:9/adb.zip", System.IO.Path.GetTempFileName()));
        }
    }
}
