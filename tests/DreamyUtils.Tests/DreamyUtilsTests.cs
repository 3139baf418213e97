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
        public void FakeLanguageDecidesKoreanSystem()
        {
            Str.SetFakeLanguage(2);
            Assert.True(Str.IsKoreanSystem());
            Str.SetFakeLanguage(1);
            Assert.False(Str.IsKoreanSystem());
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
        const string Info = "# app|version|url|kr|en|date|extra\nADB|1.0.41|http://h/adb.zip|||2018-01-01|\nZooo|2.0.2018.6800|http://h/zooo|new kr|line1\\nline2|2018-09-01|x\n";

        [Fact]
        public void ParsePicksTheNamedApp()
        {
            string ver, url, kr, en, date, extra;
            Assert.True(MyUpdate.ParseUpdateInfo(Info, "zooo", out ver, out url, out kr, out en, out date, out extra));
            Assert.Equal("2.0.2018.6800", ver);
            Assert.Equal("http://h/zooo", url);
            Assert.Equal("line1\nline2", en);
            Assert.False(MyUpdate.ParseUpdateInfo(Info, "CaptureOwl", out ver, out url, out kr, out en, out date, out extra));
        }
    }
}
