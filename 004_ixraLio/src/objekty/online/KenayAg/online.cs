/*
 * Downloads the KenayAg large feed over HTTP with Chilkat to a path the caller chooses. The
 * constructor reads the feed URL under KenayAgDuzyXML, GetProduktyDuzyXML hands it to GetFile, and
 * GetCheck runs the same download into a temporary file that it deletes afterwards. Results come
 * back as booleans, and only a caught exception writes to ErrMsg.
 */
using Chilkat;
using System;
using System.IO;

namespace ixraLio.objekty.online.KenayAg
{
    class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Holds the feed URL, not XML content. It stays empty until the constructor fills it.
        /// </summary>
        private string DuzyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KenayAgDuzyXML", true, Conn);            
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }

        public bool GetFile(string _file, string url)
        {
            try
            {
                Http request = new Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    request.UrlDecode("utf-8");
                    request.FollowRedirects = true;
                    request.BasicAuth = true;
                    request.UserAgent = ixraLio.webserwisy.UserAgent;
                    return request.Download(url, _file);
                }
                else
                {
                    return false;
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
            bool check = GetFile(file, DuzyXML);
            File.Delete(file);
            return check;
        }
    }
}
