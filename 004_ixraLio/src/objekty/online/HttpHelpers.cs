using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online
{
    /// <summary>
    /// Downloads of distributors' feeds behind HTTP authentication (login and password). Each
    /// returns the body in <see cref="output.Content"/>; a file path other than "-" also gets the
    /// body written to it. The sites of Bikeman and LiviaCorsetti, which the readers do not name,
    /// are settings of ixraLio.Properties.Settings.
    /// </summary>
    public static class HttpHelpers
    {
        /// <summary>
        /// Result of a download: Wynik tells success, ErrMsg the reason of a failure.
        /// </summary>
        public class output
        {
            public bool Wynik { get; set; }
            public string ErrMsg { get; set; } = string.Empty;
            public string Content { get; set; } = string.Empty;
        }

        public static output GetBasicHttp(string url, string login, string pwd, string fileOut)
        {
            var result = new output();
            try
            {
                var web = new webserwis { Auth = new NetworkCredential(login, pwd) };
                string content = web.GET(url);
                if (!string.IsNullOrEmpty(web.Error))
                {
                    result.ErrMsg = web.Error;
                    return result;
                }

                result.Content = content ?? string.Empty;
                if (!string.IsNullOrWhiteSpace(fileOut) && fileOut != "-")
                {
                    File.WriteAllText(fileOut, result.Content);
                }
                result.Wynik = true;
            }
            catch (Exception ex)
            {
                result.ErrMsg = ex.Message;
            }
            return result;
        }

        public static output GetAbStoreAuthHttp(string url, string login, string pwd, string fileOut) => GetBasicHttp(url, login, pwd, fileOut);

        public static output GetAbStoreFototechnikaAuthHttp(string url, string login, string pwd, string fileOut) => GetBasicHttp(url, login, pwd, fileOut);

        public static output GetBikemanAuthHttp(string login, string pwd, string fileOut) => GetBasicHttp(Properties.Settings.Default.BikemanUrl, login, pwd, fileOut);

        public static output GetLiviaCorsettiAuthHttp(string login, string pwd, string fileOut) => GetBasicHttp(Properties.Settings.Default.LiviaCorsettiUrl, login, pwd, fileOut);
    }
}
