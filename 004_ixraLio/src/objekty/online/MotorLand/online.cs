/*
 * Downloads MotorLand feeds with the Chilkat Http component. The constructor reads the product
 * feed URL from the settings store; GetDuzyXML and GetCheck download from that URL, and GetOpisy
 * downloads from a URL the caller gives. All three go through GetFile, which reports success as a
 * bool and leaves the reason in ErrMsg. GetCheck saves into a temporary file only to test that the
 * feed can be fetched, then deletes it.
 */
using Chilkat;
using System;

namespace ixraLio.objekty.online.MotorLand
{
    public class online
    {

        /// <summary>
        /// Set by each failing path of GetFile and by the blank-URL guards. GetFile clears it to
        /// empty after a successful download.
        /// </summary>
        public string ErrMsg { get; private set; }

        private string urlProdukty = string.Empty;
        private string urlCeny = string.Empty;

        /// <summary>
        /// Only urlProdukty is loaded, from the MotorLandDuzyXML setting.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MotorLandDuzyXML", true, Conn);
        }

        #region MetodyDostepowePomocnicze

        public bool GetCheck()
        {
            if (String.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do cen jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }

            var _file = System.IO.Path.GetTempFileName();
            bool ret = GetFile(_file, urlProdukty, "Produkty");
            // The temporary file is removed whether or not the download worked; only the boolean
            // and ErrMsg remain.
            System.IO.File.Delete(_file);
            return ret;
        }

        #region MetodyDostepowePodstawowe

        public bool GetDuzyXML(string _fileOut)
        {
            if (String.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlProdukty, "Produkty");
        }

        /// <summary>
        /// Unlike GetDuzyXML, urlOpis is passed on without checking that it is filled.
        /// </summary>
        public bool GetOpisy(string _fileOut, string urlOpis)
        {
            return GetFile(_fileOut, urlOpis, "Opisy");
        }

        /// <summary>
        /// rodzajPliku only labels the error text, as Produkty or Opisy. A new Http object is made
        /// on each call, so the in-memory cookies it sends and saves last for this one download and
        /// never carry over to the next call.
        /// </summary>
        private bool GetFile(string _file, string url, string rodzajPliku)
        {
            bool result = false;
            Http http;

            try
            {
                http = new Http();

                // If the unlock fails, no request is made and the method returns false with a
                // fixed component message.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;

                    if (http.Download(url, _file))
                    {
                        ErrMsg = string.Empty;
                        result = true;
                    }
                    else
                    {
                        ErrMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                        result = false;
                    }
                }
                else
                {
                    result = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

                return result;

            }
            catch (Exception e)
            {
                // Exceptions from the component end here and become false, with the same message
                // format as a failed download.
                ErrMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, e.Message);
                return false;
            }
            finally
            {
                http = null;
            }
        }

        #endregion

        #endregion

    }
}
