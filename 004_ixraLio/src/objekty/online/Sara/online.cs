/*
 * Downloads two files into local files over HTTP with a Chilkat client: one from a
 * descriptions-and-images link and one from a stock link, both read from the settings store. The
 * constructor reads both links once through rejestry.GetRejestry, so a later change in settings is
 * not seen by an existing instance. GetOpisyZdjecia and GetStanyJSON each fall back to the stored
 * link when none is passed and then call the shared private GetFile. GetCheck tests the stock link
 * by downloading it into a temporary file and deleting that file. Each public method reports
 * failure by returning false and leaving the reason in ErrMsg.
 */
using Chilkat;
using System;
using System.IO;

namespace ixraLio.objekty.online.Sara
{
    public class online
    {
        /// <summary>
        /// Holds the reason for the last failure. GetFile clears it to an empty string after a
        /// successful download, while the early blank-link checks in the public methods only ever
        /// set it.
        /// </summary>
        public string ErrMsg { get; private set; }

        string urlOpisyZdjecia = String.Empty;
        string urlStany = String.Empty;
        string kluczAPI = String.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlOpisyZdjecia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SaraZdjeciaOpisyXML", true, Conn);
            urlStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SaraStanyCSV", true, Conn);
        }
        public bool GetCheck()
        {
            // Only the stock link is tested here; a blank descriptions link does not make the
            // check fail.
            if (string.IsNullOrWhiteSpace(urlStany) )
            {
                ErrMsg = "Klucz API nie jest nieuzupełniony. Uzupełnij w celu weryfikacji" ;
                return false;
            }
            // GetTempFileName creates an empty file with a unique name for the download to write
            // to. GetFile catches every exception, so control always returns here and the file is
            // deleted whatever the result.
            string fileOut = System.IO.Path.GetTempFileName();
            Boolean result = GetFile(fileOut, urlStany, "Stany");
            System.IO.File.Delete(fileOut);
            return result;
        }
        /// <summary>
        /// The parameter has the same name as the field and hides it; when it is left empty the
        /// configured link is used.
        /// </summary>
        public bool GetOpisyZdjecia(string _fileOut, string urlOpisyZdjecia = "")
        {
            // A link passed by the caller takes precedence. Null, empty or blank text falls back
            // to the stored link, and if that is also blank the method fails without any network
            // call.
            if (string.IsNullOrWhiteSpace(urlOpisyZdjecia)) urlOpisyZdjecia = this.urlOpisyZdjecia;
            if (string.IsNullOrWhiteSpace(urlOpisyZdjecia))
            {
                ErrMsg = "Link do opisów i zdjęć nie jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlOpisyZdjecia, "Opisy i Zdjęcia");
        }
        /// <summary>
        /// Same shadowing as above: when no stock link is supplied the configured one is used.
        /// </summary>
        public bool GetStanyJSON(string _fileOut, string urlStany = "")
        {
            // The stored stock link is used only when the argument is blank; GetCheck downloads
            // that same stored link.
            if (string.IsNullOrWhiteSpace(urlStany)) urlStany = this.urlStany;
            if (string.IsNullOrWhiteSpace(urlStany))
            {
                ErrMsg = "Link do stanów nie jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlStany, "Stany");
        }

        /// <summary>
        /// Downloads url to the path _file and returns true on success; rodzajPliku only labels the
        /// file kind in error messages. Every exception is caught and turned into false plus
        /// ErrMsg, so callers only ever see a result and never a throw.
        /// </summary>
        private bool GetFile(string _file, string url, string rodzajPliku)
        {
            bool r = false;

            Chilkat.Http http = null;

            try
            {
                http = new Chilkat.Http();
                bool success;
                // The download is tried only after the Chilkat unlock succeeds; otherwise a
                // generic component error is reported and nothing is fetched.
                success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    http.UserAgent = webserwisy.UserAgent;
                    // Turn on automatic cookie handling in the Http object.
                    http.CookieDir = "memory";

                    // Send the cookies if we happen to have any, otherwise
                    // this property has no effect.
                    http.SendCookies = true;

                    // Save cookies received in HTTP responses for use
                    // in subsequent requests.
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    // Takes its proxy from the system's Internet Explorer settings, so the
                    // download goes through the same proxy as the machine's browser.
                    http.UseIEProxy = true;
                    Boolean downloadSuccess = http.Download(url, _file);

                    if (downloadSuccess == true)
                    {
                        ErrMsg = string.Empty;
                        r = true;
                    }
                    else
                    {
                        // LastErrorText holds Chilkat's detailed log of the failed call and is
                        // appended after the file-kind label.
                        ErrMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                        r = false;
                    }
                }
                else
                {
                    r = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                ErrMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, ex.Message);
                r = false;
            }
            finally
            {
                http = null;
            }
            return r;
        }
    }
}
