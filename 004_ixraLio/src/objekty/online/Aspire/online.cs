/*
 * Logs into the Aspire B2B portal with credentials read from the registry, downloads the full
 * catalogue XML to a file, then logs out, while GetCheck runs only the login and logout pair. One
 * webserwis instance with its own cookie container lives as long as the object, so the session
 * cookie from the login POST is what authorises the later GET requests. LogIn must therefore run
 * before any download, and login failures are reported through ErrMsg.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.Net;
using System.Text;
using System.Web;

namespace ixraLio.objekty.online.Aspire
{
    public class online : SimpleXmlDownloader
    {
        private const string aspireUrl = "https://b2b.aspire.eu";

        private string login;
        private string password;
        private webserwis web;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AspireLogin", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AspirePassword", true, Conn);

            web = new webserwis();
            web.Kodowanie = Encoding.UTF8;
            web.Use_cookies = true;
            // The cookie container carries the session cookie from the login POST to the catalogue
            // and logout GETs that follow.
            web.Ciastko = new CookieContainer();
            web.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
        }

        private bool LogIn()
        {
            bool result = true;

            // Both values are URL-encoded because they travel as form fields in the POST body.
            var requestData = string.Format("login={0}&heslo={1}", HttpUtility.UrlEncode(login), HttpUtility.UrlEncode(password));

            web.POST("https://b2b.aspire.eu/Uzivatel/Prihlaseni", requestData);

            // Only a non-blank web.Error counts as a failed login, and its text is copied to
            // ErrMsg for the caller.
            if (!string.IsNullOrWhiteSpace(web.Error))
            {
                result = false;
                ErrMsg = web.Error;
            }

            return result;
        }

        private void LogOut()
        {
            web.GET("https://b2b.aspire.eu/Uzivatel/Odhlaseni");
        }

        public bool GetFile(string fileOut)
        {
            bool result = true;

            // The catalogue is fetched only after a successful login, and LogOut runs after the
            // download whatever its outcome.
            if (LogIn())
            {
                result = DownloadTextFile("https://b2b.aspire.eu/Integration/GetFullCatalogueXml", fileOut, web);

                LogOut();
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Checks the credentials by logging in and out straight away, returning the login result.
        /// </summary>
        public override bool GetCheck()
        {
            bool result = LogIn();
            LogOut();
            return result;
        }
    }
}
