/*
 * Stores and checks a per-user license record kept in one file. Registration validates an email
 * and serial through ZoooTicket, writes "email|username|serial" encrypted with AesCrypto, then
 * posts the details to a license server. IsAvailable later decrypts the file, checks that it
 * belongs to the current Windows user and re-validates the serial. A plain "shareware" marker can
 * occupy the same file instead, and IsShareware detects it. Each write deletes any earlier
 * content, so the file holds only the last registration.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Lorleno
{
    public class CheckLicense
    {
        private const string _DATA_KEY = "KEY_PLACEHOLDER";
        private const string dot = ".";
        /// <summary>
        /// Status codes returned by RegisterSoftware, RegisterShareware and
        /// RegisterSoftware_ServerValdidate.
        /// </summary>
        public const uint REGISTER_NO_ERROR = 0;
        public const uint REGISTER_WRONG_LICENSE = 1;
        public const uint REGISTER_SERVER_ERROR = 2;
        public const uint REGISTER_ERROR_UNKNOWN = 3;

        private ZoooTicket zt;

        /// <summary>
        /// Holds the failure text from the last IsAvailable call, or the text from ZoooTicket when
        /// validation was reached.
        /// </summary>
        public string message = "";

        string LICENSE_DATA_FILE = "l.ico";
        /// <summary>
        /// Joins the first nine characters of the constant with dots, so a constant starting
        /// "abcdefghi" gives "a.b.c.d.e.f.g.h.i". The constant needs at least nine characters.
        /// </summary>
        private string DATA_KEY
        {
            get
            {
                return _DATA_KEY[0] + dot +
                    _DATA_KEY[1] + dot + _DATA_KEY[2] + dot + _DATA_KEY[3] + dot + _DATA_KEY[4] + dot +
                    _DATA_KEY[5] + dot + _DATA_KEY[6] + dot + _DATA_KEY[7] + dot + _DATA_KEY[8];
            }
        }

        /// <summary>
        /// Filled only when IsAvailable succeeds.
        /// </summary>
        public string sEmail = "";
        public CheckLicense()
        {
            // Goes up two folders from the per-user application data path, so the license file
            // sits above the last two path levels.
            string tmpHomeDir = Path.GetDirectoryName(Path.GetDirectoryName(Application.LocalUserAppDataPath));
            string tmpFile = Path.Combine(tmpHomeDir, LICENSE_DATA_FILE);

            LICENSE_DATA_FILE = tmpFile;
            zt = new ZoooTicket();
        }

        public bool IsAvailable()
        {
            message = "";
            if (!File.Exists(LICENSE_DATA_FILE))
            {
                return false;
            }

            string ss;
            string res;
            try
            {
                ss = File.ReadAllText(LICENSE_DATA_FILE);
                // A missing key, a corrupt file or a "shareware" marker that fails to decrypt all
                // end here as false, with message left empty.
                res = AesCrypto.Decrypt(ss, DATA_KEY);
            }
            catch (Exception)
            {
                return false;
            }


            string[] split = res.Split(new char[] { '|' });
            // An email or serial containing '|' yields more than three parts and is rejected here.
            if (split.Length != 3)
            {
                message = "License Error: No Email or Username.";
                return false;
            }
            string email = split[0];
            string username = split[1];
            string sn = split[2];

            //if not the same PC
            if (username != Environment.UserName)
            {
                message = "License Error: PC User infomation was changed. Please register again.";
                return false;
            }

            // ValidateTicket writes message through its out argument, which replaces any earlier
            // text even when validation succeeds.
            if (zt.ValidateTicket(sn, email, out message))
            {
                sEmail = email;
                return true;
            }

            return false;
        }

        public bool IsShareware()
        {
            if (!File.Exists(LICENSE_DATA_FILE))
            {
                return false;
            }
            try
            {
                string ss = File.ReadAllText(LICENSE_DATA_FILE);
                // Only the exact text "shareware", with no whitespace or newline, counts.
                if (ss == "shareware")
                {
                    return true;
                }

            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        public uint RegisterSoftware(string email, string serial, out string msg)
        {
            msg = "";
            string res;
            // Local validation comes first, so a bad serial never reaches the file or the server.
            if (!zt.ValidateTicket(serial, email, out res))   //not valid license
            {
                msg = res;
                return REGISTER_WRONG_LICENSE;
            }

            string username = Environment.UserName;
            // The record is saved before the server check and stays saved if that check fails.
            // IsAvailable does not contact the server, so it can still succeed later.
            SaveLicenseData(email, username, serial);

            if (RegisterSoftware_ServerValdidate(email, serial, out res) != REGISTER_NO_ERROR)
            {
                msg = res;
                return REGISTER_SERVER_ERROR;
            }

            return REGISTER_NO_ERROR;
        }

        public void InvalidateLicenseData()
        {
            if (File.Exists(LICENSE_DATA_FILE))
            {
                // After this, IsAvailable and IsShareware both return false.
                File.Delete(LICENSE_DATA_FILE);
            }
        }

        private bool SaveLicenseData(string email, string username, string serial)
        {
            string ss = email + "|" + username + "|" + serial;
            string en = AesCrypto.Encrypt(ss, DATA_KEY);

            if (File.Exists(LICENSE_DATA_FILE))
            {
                File.Delete(LICENSE_DATA_FILE);
            }
            // No try/catch here, so write errors surface in RegisterSoftware's caller, and the
            // method returns true whenever it returns at all.
            File.WriteAllText(LICENSE_DATA_FILE, en);

            return true;
        }
        public uint RegisterShareware()
        {
            try
            {
                if (File.Exists(LICENSE_DATA_FILE))
                {
                    File.Delete(LICENSE_DATA_FILE);
                }
                // This replaces any encrypted license, so a registered install falls back to
                // shareware.
                File.WriteAllText(LICENSE_DATA_FILE, "shareware");
            }
            catch (Exception)
            {
                return REGISTER_ERROR_UNKNOWN;
            }

            return REGISTER_NO_ERROR;

        }


        public uint RegisterSoftware_ServerValdidate(string email, string serial, out string msg)
        {
            string res = "";
            msg = "";
            if (!DreamyUtils.INet.IsConnectedToInternet())
            {
                msg = "No Internet Connection.";
                return REGISTER_SERVER_ERROR;
            }

            string title = "";
            string appver = BuildInfo.getVersion();
            // content is filled from msg, which is still empty at this point, and title is empty
            // too.
            string subject = string.Format("mn=APP_ID_PLACEHOLDER&app_name={0}&version={1}&ip_addr={2}&platform={3}&os={4}&content={5}&title={6}&username={7}&domain={8}&email={9}&serial={10}",
                Application.ProductName,   //app_name
                appver,   //version
                DreamyUtils.INet.Client_IP,
                Environment.OSVersion.Platform.ToString(),
                Environment.OSVersion.VersionString,
                msg,  //content
                title, //title
                Environment.UserName,
                Environment.UserDomainName,
                email,
                serial
                );



            res = DreamyUtils.INet.SendRequestPost("http://www.license-vendor.example/dtf/license_user/validate.php", subject);
            // msg returns the stripped server reply whether or not it contains "OK".
            msg = DreamyUtils.Str.StripHTML(res).Trim();

            // A case-sensitive substring test, so a reply like "NOT OK" also counts as success.
            if (msg.IndexOf("OK") != -1)
            {
                return REGISTER_NO_ERROR;
            }
            else
            {
                return REGISTER_SERVER_ERROR;
            }
        }
    }
}
