/*
 * Fetches the PartnerTelecom XML feed with the Chilkat Http component, from a link read out of the
 * settings store at construction. GetFileXml saves the feed to a path the caller gives. GetCheck
 * downloads into a temporary file and deletes it, keeping only whether the fetch worked.
 */
using Chilkat;

namespace ixraLio.objekty.online.PartnerTelecom
{
    public class online
    {
        string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }

        private string link = string.Empty;

        /// <summary>
        /// The link comes from the PartnerXML setting; nothing here checks that it is filled.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PartnerXML", true, Conn);
        }

        /// <summary>
        /// Pobiera plik z przekazanego źródła.
        /// </summary>
        /// <param name="_temp">Lokalizacja dla pliku tymczasowego z sieci.</param>
        /// <param name="_url">adres do pobrania pliku.</param>
        public bool DownloadFile(string _temp, string _url)
        {
            // Exceptions from the component are not caught here and reach the caller. The only
            // result is the boolean; no error text is stored in ErrMsg.
            Http http = new Http();

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                // Redirects are followed and the request carries no basic-auth credentials.
                http.BasicAuth = false;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UserAgent = webserwisy.UserAgent;

                return http.Download(_url, _temp);
            }
            else
                return false;
        }

        #region MetodyDostepowePodstawowe

        public bool GetFileXml(string _file)
        {
            return DownloadFile(_file, link);
        }

        #endregion

        #region MetodyDostepowePomocnicze

        public bool GetCheck()
        {
            var _file = System.IO.Path.GetTempFileName();
            bool result = DownloadFile(_file, link);
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion
    }
}
