/*
 * Downloads the offers XML to disk over HTTP with basic authentication, using a URL, login and
 * password that the constructor reads via rejestry.GetRejestry. GetDuzyXML and GetCheck both go
 * through GetFile, which returns success as a bool and leaves any failure text in ErrMsg.
 */
using Chilkat;
using ixraLio.Helpers;
using ixraLio.objekty.online.ProMedia.DuzyXML;
using System;

namespace ixraLio.objekty.online.ProMedia
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string ProMediaXML = string.Empty;
        private string ProMediaLogin = string.Empty;
        private string ProMediaPassword = string.Empty;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            ProMediaXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProMediaXML", true, Conn);
            ProMediaLogin = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProMediaLogin", true, Conn);
            ProMediaPassword = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProMediaPassword", true, Conn);
        }

        /// <summary>
        /// zapisuje XMLne na dysk pobrąż z serwera
        /// </summary>
        /// <param name="_file">dokąd zapisać</param>
        /// <returns></returns>
        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, ProMediaXML);
        }

        /// <summary>
        /// zapisuje XMLne na dysk pobrąż z serwera
        /// </summary>
        /// <param name="_file">dokąd zapisać</param>
        public bool GetFile(string _file, string url)
        {
            // ErrMsg is cleared first so that a message from an earlier call does not survive a
            // successful one.
            errMsg = string.Empty;
            try
            {
                Chilkat.Http http = new Http();
                // If the unlock fails, false is returned and ErrMsg stays empty from the reset
                // above.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    // Redirects are followed, credentials are sent as basic authentication, and
                    // the system IE proxy settings are used.
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.Login = ProMediaLogin;
                    http.Password = ProMediaPassword;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;
                    // Download writes the response into _file; on failure, LastErrorText is
                    // appended to the message.
                    if (http.Download(url, _file))
                    {
                        return true;
                    }
                    errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                    return false;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// sprawdzenie czy są jakies zmiany
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file; the download overwrites it and the file is
            // then deleted. The check therefore only reports whether the download succeeded and
            // keeps no content.
            string tempPath = System.IO.Path.GetTempFileName();

            bool ok = GetDuzyXML(tempPath);
            System.IO.File.Delete(tempPath);
            return ok;
        }
    }
}
