/*
 * Downloads the Canagri CSV feed over HTTP with Chilkat. The address is read once, in the
 * constructor, from stored settings. GetDuzyCSV and GetCheck both go through GetFile, which
 * reports success as a bool and leaves any reason in ErrMsg instead of throwing.
 */
using ixraLio.objekty;
using ixraLio.objekty.online;
using ixraLio.objekty.online.Canagri;
using ixraLio.objekty.online.Canagri.DuzyCSV;
using System;

namespace ixraLio.objekty.online.Canagri
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string CanagriCSV = string.Empty;
        /// <summary>
        /// The address is looked up only here, so this instance does not see later changes to the
        /// stored setting.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            /* ustawienia */
            CanagriCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CanagriCSV", true, Conn);
        }

        public bool GetDuzyCSV(string _file)
        {
            return GetFile(_file, CanagriCSV);
        }

        public bool GetFile(string _file, string url)
        {
            // ErrMsg is cleared first so that a message from an earlier call cannot remain after a
            // successful one.
            errMsg = string.Empty;
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                // If unlocking fails, GetFile returns false with ErrMsg still empty.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UserAgent = webserwisy.UserAgent;
                    bool success = http.Download(url, _file);
                    if (success)
                    {
                        return true;
                    }
                    errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, so Delete always finds a file to remove. Only
            // whether the download succeeded is returned.
            string tmp = System.IO.Path.GetTempFileName();
            bool status = GetFile(tmp, CanagriCSV);
            System.IO.File.Delete(tmp);
            return status;
        }
    }
}
