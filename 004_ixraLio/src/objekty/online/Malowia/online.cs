using System;
using Chilkat;
using System.IO;
using ixraLio.objekty.online;

namespace ixraLio.objekty.online.Malowia
{
    /// <summary>
    /// Downloads the Malowia product XML and stock CSV from two configured addresses, with the
    /// configured login.
    /// </summary>
    class online
    {
        private string DuzyXML = string.Empty;
        private string StanyCSV = string.Empty;
        private string Login = string.Empty;
        private string Haslo = string.Empty;

        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie,
            string app,
            string Conn,
            string idUstawienia)
        {

            // Both addresses and the login are read once when the object is built.
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MalowiaDuzyXML", true, Conn);
            this.StanyCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MalowiaStanyCSV", true, Conn);
            this.Login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MalowiaLogin", true, Conn);
            this.Haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MalowiaHaslo", true, Conn);

        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, this.DuzyXML);
        }
        public bool GetStanyCSV(string _file)
        {
            return GetFile(_file, this.StanyCSV);
        }

        /// <summary>
        /// Returns false when the library cannot be unlocked. Exceptions also give false, with the
        /// message kept in ErrMsg.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            try
            {
                //download file via HTTP Basic authentication
                Http http = new Http();
                // The unlock step must come before any request; without it the download is not
                // attempted.
                if (!ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    return false;
                }

                http.UrlDecode("utf-8");

                // The FollowRedirects property is false by default, so set it to true if desired.
                http.FollowRedirects = true;

                // This turns on HTTP basic authentication.  The user's auth credentials are 
                // the Login and Password properties. 
                http.BasicAuth = true;
                http.Login = this.Login;
                http.Password = this.Haslo;

                http.UserAgent = webserwisy.UserAgent;
                return http.Download(url, _file);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Only the product XML address is tested; the stock CSV address is not checked.
        /// </summary>
        public bool GetCheck()
        {
            string tmpFile = Path.GetTempFileName();
            bool check = GetFile(tmpFile, this.DuzyXML);
            File.Delete(tmpFile);

            return check;
        }
    }
}
