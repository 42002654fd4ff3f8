/*
 * Downloads the feed files for categories, products, producers, prices and stock to local paths
 * over HTTP with Chilkat. The constructor reads the five source links from stored settings once.
 * Each Get method first rejects a blank link and then passes it to the shared GetFile. Every
 * failure is reported as false together with a message in ErrMsg, and successful downloads clear
 * ErrMsg. GetCheck reuses the category link to test whether a download works, without keeping the
 * file.
 */
using Chilkat;
using System;
using System.IO;
using System.ServiceModel;
using System.Web.Script.Serialization;

namespace ixraLio.objekty.online.Nordevik
{
    public class online
    {
        /// <summary>
        /// Holds the message of the most recent failure. It is shared by all Get calls, so it must
        /// be read right after the call that returned false.
        /// </summary>
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        //Linki
        private string hrefProdukty = string.Empty;
        private string hrefKategorie = string.Empty;
        private string hrefProducent = string.Empty;
        /// <summary>
        /// Unlike the other three links these two are public fields, so they can be replaced after
        /// construction and the next GetStany or GetCeny call will use the new value.
        /// </summary>
        public string hrefStany = string.Empty;
        public string hrefCeny = string.Empty;

        /// <summary>
        /// Each link comes from rejestry.GetRejestry under its own key. A key that yields an empty
        /// or whitespace value makes the matching Get method fail later instead of failing here.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            hrefProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProduktyNordevik", true, Conn);
            hrefKategorie = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KategoriaNordevik", true, Conn);
            hrefProducent = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProducentNordevik", true, Conn);
            hrefStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "StanyNordevik", true, Conn);
            hrefCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "CenyNordevik", true, Conn);
        }

        public bool GetKategorie(string _file)
        {
            // IsNullOrWhiteSpace treats null, an empty string and a link of only spaces as
            // missing, and reports it before any network work is done.
            if (string.IsNullOrWhiteSpace(hrefKategorie))
            {
                ErrMsg = "Link do kategorii jest nieuzupełniony. Uzupełnij w celu pobrania pliku Kategorie XML.";
                return false;
            }
            return GetFile(_file, hrefKategorie);
        }

        public bool GetProdukty(string _file)
        {
            if (string.IsNullOrWhiteSpace(hrefProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu pobrania pliku Duzy XML.";
                return false;
            }
            return GetFile(_file, hrefProdukty);
        }

        public bool GetProducent(string _file)
        {
            if (string.IsNullOrWhiteSpace(hrefProducent))
            {
                ErrMsg = "Link do producentów jest nieuzupełniony. Uzupełnij w celu pobrania pliku Producenci XML.";
                return false;
            }
            return GetFile(_file, hrefProducent);
        }

        public bool GetCeny(string _file)
        {
            if (string.IsNullOrWhiteSpace(hrefCeny))
            {
                ErrMsg = "Link do cen jest nieuzupełniony. Uzupełnij w celu pobrania pliku Ceny XML.";
                return false;
            }
            return GetFile(_file, hrefCeny);
        }

        public bool GetStany(string _file)
        {
            if (string.IsNullOrWhiteSpace(hrefStany))
            {
                ErrMsg = "Link do stanów jest nieuzupełniony. Uzupełnij w celu pobrania pliku Dostępność XML.";
                return false;
            }
            return GetFile(_file, hrefStany);
        }

        private bool GetFile(string _file, string url)
        {
            // Result flag that is returned on every path, including after the catch and through
            // the early returns inside the try.
            bool GetFile = false;
            Http http;
            try
            {
                http = new Http();
                // The Chilkat component must be unlocked before use. When this returns false, the
                // method stops, and the finally block still runs.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    GetFile = false;
                    errMsg = "Błąd komponentu Chilkat.";
                    return GetFile;
                }

                HttpRequest req = new HttpRequest();
                http.UserAgent = webserwisy.UserAgent;


                // Cookies are held in memory and both sent and saved, but a new Http object is
                // created on each call, so cookies last only for this one download, across its
                // redirects. UseIEProxy applies the system proxy settings.
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;
                http.UseIEProxy = true;

                // Download fetches url into the local path _file, and a false result turns into a
                // generic download error message.
                success = http.Download(url, _file);
                if (success != true)
                {
                    errMsg = "Błąd podczas pobierania pliku";
                    GetFile = false;
                    return GetFile;
                }
                // Clearing the message here means that after a successful download ErrMsg no
                // longer shows an earlier failure.
                errMsg = string.Empty;
                GetFile = true;
            }
            catch (Exception exception)
            {
                // Any exception during setup or download becomes a false result with the
                // exception's message instead of reaching the caller.
                errMsg = exception.Message;
                GetFile = false;
            }
            finally
            {
                http = null;
            }
            return GetFile;
        }

        /// <summary>
        /// Tests connectivity by downloading the category file to a new temp file, which is then
        /// deleted.
        /// </summary>
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(hrefKategorie))
            {
                ErrMsg = "Link do kategorii jest nieuzupełniony. Uzupełnij w celu sprawdzenia poprawności pobrania oferty.";
                return false;
            }

            // GetTempFileName creates an empty file with a unique name, so the download target
            // always exists and is later removed in the finally.
            string _fileTMP = Path.GetTempFileName();
            try
            {
                return GetFile(_fileTMP, hrefKategorie);
            }
            finally
            {
                // The temp file is removed whether or not the download succeeded. An IOException
                // during deletion is ignored, so the check's result is still returned.
                try { File.Delete(_fileTMP); }
                catch (IOException) { }
            }
        }
    }
}
