/*
 * Downloads the Powertech CSV with the Chilkat Http component, using basic authentication. The
 * constructor reads the URL, login and password from the settings store. GetDuzyCSV saves the feed
 * to a path the caller gives, and GetCheck fetches it into a temporary file that it then deletes.
 * Results are booleans, with any reason in ErrMsg.
 */
using Chilkat;
using System;

namespace ixraLio.objekty.online.Powertech
{
    internal class online
    {
        private string PowertechCSV = string.Empty;
        private string Login = string.Empty;
        private string Haslo = string.Empty;
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            PowertechCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowertechCSV", true, Conn);
            Login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowertechLogin", true, Conn);
            Haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PowertechPassword", true, Conn);
        }

        #region MetodyDostepowePodstawowe

        public bool GetDuzyCSV(string _file)
        {
            return GetFile(_file, PowertechCSV);
        }


        #endregion


        #region MetodyDostepowePomocnicze

        public bool GetFile(string _file, string url)
        {
            // Cleared first so that a message from an earlier call does not outlive a new attempt.
            // A failed unlock returns false with the message still empty.
            this.errMsg = string.Empty;
            try
            {
                Http http = new Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    http.Login = this.Login;
                    http.Password = this.Haslo;
                    http.FollowRedirects = true;
                    // Login and Haslo are sent as HTTP basic credentials. Redirects are followed
                    // and the system proxy settings are used.
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // The download result alone decides the outcome; on failure, LastErrorText is
                    // copied into the message.
                    if (http.Download(url, _file))
                    {
                        return true;
                    }
                    else
                    {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetFile(_file, PowertechCSV);
            // The temporary file is removed whatever the result; only the boolean and ErrMsg
            // remain.
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion
    }
}
