/*
 * Downloads Powerbike feed files over HTTP with basic authentication. The login, the password and
 * the feed URLs are read from registry settings once, in the constructor. GetDuzyXML and
 * GetStanyXML pick the products or the availability URL and call GetFile, which writes the
 * response straight to the target file. GetCheck tests the connection by downloading the
 * availability feed into a temporary file and then deleting it.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ixraLio.objekty.online.Powerbike
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string PowerbikeLogin = string.Empty;
        private string PowerbikePwd = string.Empty;
        private string PowerbikeProduktyXML = string.Empty;
        private string PowerbikeDostepnoscXML = string.Empty;
        private string PowerbikeKategorieXML = string.Empty;
        private string PowerbikeSwMotechXML = string.Empty;
        private string PowerbikeRgRacingXML = string.Empty;


        /// <summary>
        /// Every value is read at construction time, so later registry changes need a new instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            PowerbikeLogin = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikeLogin", true, Conn);
            PowerbikePwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikePwd", true, Conn);
            PowerbikeProduktyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikeProduktyXML", false, Conn);
            PowerbikeDostepnoscXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikeDostepnoscXML", false, Conn);
            PowerbikeKategorieXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikeKategorieXML", false, Conn);
            PowerbikeSwMotechXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikeSwMotechXML", false, Conn);
            PowerbikeRgRacingXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowerbikeRgRacingXML", false, Conn);
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, PowerbikeProduktyXML);
        }

        public bool GetStanyXML(string _file)
        {
            return GetFile(_file, PowerbikeDostepnoscXML);
        }

        /// <summary>
        /// Clears errMsg first, so a message left over from an earlier call never survives into
        /// this one. Returns true only when Download succeeds. If unlocking fails, it returns false
        /// with errMsg left empty. Exceptions are caught and turned into false with the exception's
        /// message.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            errMsg = string.Empty;

            try
            {

                Chilkat.Http http = new Chilkat.Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    // With BasicAuth true, the login and password are sent as an HTTP Basic
                    // Authorization header.
                    http.Login = PowerbikeLogin;
                    http.Password = PowerbikePwd;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.BasicAuth = true;
                    // UseIEProxy routes the request through the proxy set in the system's Internet
                    // settings.
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // Download streams the response body into the given path. On failure
                    // LastStatusText is appended to the message.
                    if (http.Download(url, _file))
                        return true;
                    else
                    {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                        return false;
                    }
                }
                else
                    return false;

            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// GetFile catches its own exceptions, but File.Delete here is unguarded, so an error while
        /// removing the temporary file propagates out of GetCheck.
        /// </summary>
        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            bool success = GetFile(temp, PowerbikeDostepnoscXML);
            System.IO.File.Delete(temp);
            return success;
        }
    }
}
