/*
 * Downloads two supplier XML files over HTTP: the one linked under the LPolcan setting and the one
 * under PolcanMalyXML. The constructor reads both links once. GetProductsXML and GetMalyXML save
 * to a path the caller supplies. GetCheck downloads the second file to a temporary file only to
 * prove the link works, then deletes it. All three report failure by returning false and filling
 * ErrMsg rather than by throwing, and all share GetFile for the actual transfer.
 */
namespace ixraLio.objekty.online.Polcan
{
    using System;
    using System.IO;
    using ixraLio.Helpers;

    class pobierz
    {
        private string url;
        private string urlStany;
        private string errMsg;
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // An empty or whitespace link is not rejected here; each public method checks it
            // before downloading.
            this.url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LPolcan", true, Conn);
            this.urlStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PolcanMalyXML", true, Conn);
        }

        public Boolean GetCheck()
        {
            if (String.IsNullOrWhiteSpace(this.urlStany))
            {
                this.ErrMsg = "Link do stanów i cen nie jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }

            // GetTempFileName creates an empty file on disk. It is deleted right after the
            // download whatever the result, because GetFile catches its own exceptions and never
            // skips this step by throwing.
            var fileOut = Path.GetTempFileName();
            var ret = this.GetFile(fileOut, this.urlStany, "Stany");
            File.Delete(fileOut);
            return ret;
        }

        public Boolean GetProductsXML(string _fileOut)
        {
            if (String.IsNullOrWhiteSpace(this.url))
            {
                this.ErrMsg = "Link do produktów nie jest nieuzupełniony. Uzupełnij w celu pobrania oferty";
                return false;
            }

            return this.GetFile(_fileOut, this.url, "Produkty");
        }

        public Boolean GetMalyXML(string _fileOut)
        {
            if (String.IsNullOrWhiteSpace(this.urlStany))
            {
                this.ErrMsg = "Link do stanów i cen nie jest nieuzupełniony. Uzupełnij w celu pobrania oferty";
                return false;
            }

            return this.GetFile(_fileOut, this.urlStany, "Stany");
        }

        private Boolean GetFile(string _file, string url, string rodzajPliku)
        {
            Boolean success = false;
            Chilkat.Http http = null;

            try
            {
                http = new Chilkat.Http();

                // If unlocking the component fails, no request is made and ErrMsg gets a generic
                // component error.
                var success2 = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success2 == true)
                {
                    http.UserAgent = webserwisy.UserAgent;

                    // Cookies are kept in memory for this Http object instead of on disk, and are
                    // both stored and sent.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    // Limits in seconds for connecting and for waiting on data, so a stalled
                    // server cannot hold this call indefinitely.
                    http.ConnectTimeout = 30;
                    http.ReadTimeout = 60;
                    // Uses the system Internet Explorer proxy settings.
                    http.UseIEProxy = true;

                    Boolean dostalismy = http.Download(url, _file);

                    if (dostalismy)
                    {
                        // ErrMsg is cleared on success so that a message from an earlier failed
                        // call does not linger.
                        this.ErrMsg = string.Empty;
                        success = true;
                    }
                    else
                    {
                        ErrMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                        success = false;
                    }

                }
                else
                {
                    success = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (Exception ex)
            {
                // Any exception becomes an ErrMsg in the same format as a failed download, naming
                // the file kind, so callers only ever see false.
                ErrMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, ex.Message);
                success = false;
            }
            finally
            {
                http = null;
            }
            return success;
        }
    }
}
