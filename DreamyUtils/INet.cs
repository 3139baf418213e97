using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace DreamyUtils
{
    /// <summary>
    /// HTTP requests honour the proxy of the environment (http_proxy); mail goes through the
    /// SMTP host and sender set in the program's .config (system.net/mailSettings).
    /// </summary>
    public static class INet
    {
        public static string Client_IP
        {
            get
            {
                try
                {
                    foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                    {
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                            return address.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                return IPAddress.Loopback.ToString();
            }
        }

        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// A form body from a format with {0}, {1}... and the values, each URL-encoded so that an
        /// "&amp;", "=" or "+" in it stays in its field.
        /// </summary>
        public static string FormBody(string format, params string[] values)
        {
            return string.Format(format, Array.ConvertAll(values, value => (object)Uri.EscapeDataString(value)));
        }

        /// <summary>
        /// Posts the form string and returns the reply, or "" when the request fails.
        /// </summary>
        public static string SendRequestPost(string url, string post)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(url, post);
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        public static void SendMail(string to, string title, string body)
        {
            try
            {
                using (SmtpClient client = new SmtpClient())
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(((System.Net.Configuration.SmtpSection)System.Configuration.ConfigurationManager.GetSection("system.net/mailSettings/smtp")).From);
                    mail.To.Add(to);
                    mail.Subject = title;
                    mail.Body = body;
                    client.Send(mail);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static void visitHomepage(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static bool DownloadFile(string url, string file)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, file);
                }
                return true;
            }
            catch (WebException ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
