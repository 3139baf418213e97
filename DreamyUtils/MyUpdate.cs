using System;
using System.Net;
using System.Text;

namespace DreamyUtils
{
    /// <summary>
    /// The update-info text holds one line an app, its fields split by '|':
    /// app|version|url|notes in Korean|notes in English|date|extra.
    /// The version ends in the build number ("2.0.2018.6721"); "\n" in the notes is a line break;
    /// lines starting with '#' are comments.
    /// </summary>
    public static class MyUpdate
    {
        public static bool GetUpdateInfo2(string app, string infoUrl, out string version, out string url,
            out string notesKor, out string notesEng, out string date, out string extra)
        {
            version = url = notesKor = notesEng = date = extra = "";
            string info;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    info = client.DownloadString(infoUrl);
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return ParseUpdateInfo(info, app, out version, out url, out notesKor, out notesEng, out date, out extra);
        }

        private static bool ParseUpdateInfo(string info, string app, out string version, out string url,
            out string notesKor, out string notesEng, out string date, out string extra)
        {
            version = url = notesKor = notesEng = date = extra = "";
            foreach (string line in info.Split('\n'))
            {
                string[] f = line.TrimEnd('\r').Split('|');
                if (f.Length < 7 || f[0].StartsWith("#") || !string.Equals(f[0].Trim(), app, StringComparison.OrdinalIgnoreCase))
                    continue;
                version = f[1].Trim();
                url = f[2].Trim();
                notesKor = f[3].Replace("\\n", "\n");
                notesEng = f[4].Replace("\\n", "\n");
                date = f[5].Trim();
                extra = f[6].Trim();
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the app's entry names a build newer than buildNo; version and url are
        /// filled whenever the entry is found.
        /// </summary>
        public static bool IsUpdateAvailable2(string app, string infoUrl, uint buildNo, ref string version, ref string url,
            ref string notesKor, ref string notesEng, ref string date, ref string extra)
        {
            if (!GetUpdateInfo2(app, infoUrl, out version, out url, out notesKor, out notesEng, out date, out extra))
                return false;
            uint newBuild;
            return uint.TryParse(version.Substring(version.LastIndexOf('.') + 1), out newBuild) && newBuild > buildNo;
        }
    }
}
