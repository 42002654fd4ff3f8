/*
 * Downloads the two CSV feed files over HTTP with Chilkat, using URLs read from stored settings
 * when the object is built. Both public getters delegate to GetFile with one of those URLs.
 * GetCheck downloads the large feed into a temporary file and deletes it, reporting only whether
 * the download succeeded.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Corsan
{
    class online
    {
        public string ErrMsg { get; set; }
        string DuzyCSV = string.Empty;
        string MalyCSV = string.Empty;

        /// <summary>
        /// The settings lookups run once here; an existing instance keeps these values and does not
        /// see later changes to the settings.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CorsanLinkDuzyCSV", true, Conn);
            MalyCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CorsanLinkMalyCSV", true, Conn);
        }

        public bool GetProduktyDuzyCSV(string _file)
        {
            return GetFile(_file, DuzyCSV);
        }

        public bool GetCenyStanyMalyCSV(string _file)
        {
            return GetFile(_file, MalyCSV);
        }

        public bool GetFile(string _file, string url)
        {
            // A new Http object and an unlock call are made for every download; ErrMsg is written
            // only in the catch, so a false from the unlock or from Download returns without
            // changing it.
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    return false;
                }
                http.UrlDecode("utf-8");
                // Redirects are followed, so a feed URL that answers with a redirect still yields
                // the final file at _file.
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                return http.Download(url, _file);
                
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool _return = GetFile(tempFile, DuzyCSV);
            File.Delete(tempFile);

            return _return;
        }
    }
}
