/*
 * Downloads the Kamai24 small and large feeds over HTTP with Chilkat to a path the caller chooses.
 * The constructor reads both feed URLs through rejestry.GetRejestry. GetProduktyMalyXML and
 * GetProduktyDuzyXML each pass the matching URL to GetFile, which returns true only when the
 * download succeeds. GetCheck tests the small feed by downloading it into a temporary file and
 * then deleting that file.
 */
using Chilkat;
using System;
using System.IO;

namespace ixraLio.objekty.online.Kamai24
{
    class online
    {
        /// <summary>
        /// Set only when GetFile catches an exception. A failed unlock or a failed download returns
        /// false without changing it, so it can still hold an older message.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string linkMaly = string.Empty;
        private string linkDuzy = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Kamai24Maly", true, Conn);
            linkDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Kamai24Duzy", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, linkDuzy);
        }

        public bool GetProduktyMalyXML(string _file)
        {
            return GetFile(_file, linkMaly);
        }

        public bool GetFile(string _file, string link)
        {
            try
            {
                using (Http request = new Http())
                {
                    Http http = new Http();
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UserAgent = ixraLio.webserwisy.UserAgent;
                        return http.Download(link, _file);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            bool check = GetFile(file, linkMaly);
            // The temporary file is deleted whether the download worked or not, and only the
            // boolean result is kept.
            File.Delete(file);
            return check;
        }
    }
}
