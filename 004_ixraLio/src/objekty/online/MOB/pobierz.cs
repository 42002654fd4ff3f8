/*
 * Downloads supplier XML feeds to local files. The constructor reads the API key and four feed
 * URLs from stored settings through `rejestry.GetRejestry`. Each Get method checks that its URL is
 * not blank and passes it to `GetFile`, which performs the request with Chilkat `Http` and writes
 * the response to the given path. Every method returns false on failure and leaves the reason in
 * `ErrMsg`.
 */
using Chilkat;
using ixraLio.Helpers;
using System;
using System.IO;

namespace ixraLio.objekty.online.MOB
{
    public class pobierz
    {
        /// <summary>
        /// Set on every failure path and never reset, so after a later successful call it can still
        /// hold text from an earlier failure; read it only after a false result.
        /// </summary>
        public string ErrMsg { get; private set; }
        private string apiKey = string.Empty;
        private string urlProdukty = string.Empty;
        private string urlStany = string.Empty;
        private string urlCeny = string.Empty;
        private string urlOpisy = string.Empty;
        private string errMsg = string.Empty;

        /// <summary>
        /// All five values are loaded once here, so changes to the stored settings made later are
        /// not seen by this instance.
        /// </summary>
        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MOBKluczAPI", true, Conn);
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MOBUrlProdukty", true, Conn);
            urlCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MOBUrlCeny", true, Conn);
            urlStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MOBUrlStany", true, Conn);
            urlOpisy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MOBUrlOpisy", true, Conn);
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(urlStany))
            {
                ErrMsg = "Link do stanów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            // `GetTempFileName` creates an empty file, the download writes into it, and it is
            // deleted whatever the result, so the check leaves no file behind.
            string tmpFile = Path.GetTempFileName();
            bool result = GetFile(tmpFile, urlStany);
            File.Delete(tmpFile);
            return result;
        }

        public bool GetBigXML(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            // `language=pl` is appended with a leading "?", so a `urlProdukty` that already holds
            // a query string would end up with two question marks.
            return GetFile(_fileOut, $"{urlProdukty}?language=pl");
        }

        public bool GetDostepnoscXML(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlStany))
            {
                ErrMsg = "Link do stanów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlStany);
        }

        public bool GetOpisyXML(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlOpisy))
            {
                ErrMsg = "Link do opisów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlOpisy);
        }

        public bool GetCenyXML(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlCeny))
            {
                ErrMsg = "Link do cen jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlCeny);
        }

        public bool GetCenyXML2(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlCeny))
            {
                ErrMsg = "Link do cen jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlCeny);
        }


        public bool GetFile(string _file, string url)
        {
            try
            {
                using (Http httpCL = new Http())
                {

                    // The component must be unlocked before use; if unlocking fails, no request is
                    // sent and `ErrMsg` reads "Błąd Chilkat".
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        httpCL.UseIEProxy = true;
                        httpCL.UserAgent = webserwisy.UserAgent;
                        // "memory" keeps cookies inside this `Http` object only, so they are gone
                        // once the using block ends.
                        httpCL.CookieDir = "memory";
                        httpCL.SendCookies = true;
                        httpCL.SaveCookies = true;
                        httpCL.ConnectTimeout = 0;
                        httpCL.ReadTimeout = 0;
                        httpCL.Accept = "text/xml";
                        // The API key is sent in the `x-Gateway-APIKey` header on every download.
                        httpCL.SetRequestHeader("x-Gateway-APIKey", apiKey);
                        if (httpCL.Download(url, _file))
                        {
                            return true;
                        }
                        else
                        {
                            // HTTP 401 is reported as a bad token; any other failure puts the
                            // server's response body into `ErrMsg`, which may be empty when no
                            // response arrived.
                            if (httpCL.LastStatus == 401)
                            { ErrMsg = "Błędny token."; }
                            else
                            {
                                ErrMsg = httpCL.LastResponseBody;
                            }
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception lEx)
            {
                // Exceptions are caught and turned into `ErrMsg`, so callers see false rather than
                // an exception from this method.
                ErrMsg = lEx.Message;
            }
            return false;
        }
    }
}
