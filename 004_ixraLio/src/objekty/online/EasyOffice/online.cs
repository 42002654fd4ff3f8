/*
 * Downloads a feed file over HTTP with Chilkat from a URL stored in the registry. The constructor
 * reads that URL once. GetProduktyDuzyXML and GetCheck both go through GetFile, which reports
 * failure as false and keeps any exception text in ErrMsg.
 */
using ixraLio.Helpers;
using HtmlAgilityPack;
using System;
using System.IO;

namespace ixraLio.objekty.online.EasyOffice
{
    class online
    {
        /// <summary>
        /// Empty until the constructor reads it from the registry; GetFile receives it as the
        /// download URL.
        /// </summary>
        private string DuzyXML = String.Empty;
        #region[PRIVATE]
        public string ErrMsg { get; set; }
        #endregion

        #region[KONSTRUKTOR]
        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EasyOfficeDuzyXML", true, Conn);
        }
        #endregion

        #region[FUNKCJE NOWE]

        public Boolean GetProduktyDuzyXML(string _file)
        {
            return this.GetFile(_file, this.DuzyXML);
        }

        public Boolean GetFile(string _file, string url)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                // If the component unlock fails, GetFile returns false without trying the download
                // and leaves ErrMsg unchanged.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UserAgent = webserwisy.UserAgent;
                    // Returns Chilkat's own download result; the response body goes to the _file
                    // path.
                    return http.Download(url, _file);
                }
                return false;
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        public Boolean GetCheck()
        {
            // GetTempFileName creates an empty temp file. GetFile catches its own exceptions, so
            // the delete still runs and only the success flag is kept.
            string file = Path.GetTempFileName();
            Boolean result = this.GetFile(file, this.DuzyXML);
            File.Delete(file);
            return result;
        }
        #endregion
    }
}
