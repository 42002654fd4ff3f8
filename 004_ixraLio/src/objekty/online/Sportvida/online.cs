/*
 * Downloads the Sportvida feed to a local file with Chilkat's Http class and sends basic
 * authentication. The login, the password and the feed URL are all read from the settings store
 * when constructed. GetProduktyDuzyXML and GetCheck both go through GetFile, and GetCheck uses a
 * temporary file that it deletes afterwards.
 */
using Chilkat;
using ixraLio.Helpers;
using System.CodeDom;
using System.IO;
using System.IO.Packaging;

namespace ixraLio.objekty.online.Sportvida
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string DuzyXML = string.Empty;

        private string Login = string.Empty;
        private string Haslo = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SportvidaLink", true, Conn);
            Login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SportvidaLogin", true, Conn);
            Haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SportvidaHaslo", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }

        /// <summary>
        /// Nothing here catches exceptions, so any thrown during the download reach the caller, and
        /// this class does not set ErrMsg.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            Http http = new Http();

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                // With BasicAuth on, Chilkat sends the Login and Password set below as Basic
                // credentials.
                http.BasicAuth = true;
                http.Password = Haslo;
                http.Login = Login;
                http.UserAgent = webserwisy.UserAgent;

                return http.Download(url, _file);
            }
            else
            {
                return false;
            }
        }

        public bool GetCheck()
        {
            string _file = Path.GetTempFileName();

            bool result = GetFile(_file, DuzyXML);

            File.Delete(_file);

            return result;
        }
    }
}
