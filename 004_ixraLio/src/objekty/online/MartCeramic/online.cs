/*
 * Downloads the MartCeramic product JSON from a fixed products endpoint using Chilkat Http,
 * sending an API key that the constructor reads from a stored setting. GetCheck downloads to a
 * temporary file and then deletes it, which makes it an access test. GetDuzyJSON keeps the
 * download at a path the caller gives. Both stop early when the key is blank. Every outcome is a
 * bool, with the reason stored in ErrMsg.
 */
using System;
using Chilkat;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.MartCeramic
{
    public class online
    {
        /// <summary>
        /// https://api.mart.com.pl/api/products.json
        /// </summary>
        private const string urlProdukty = "https://api.mart.com.pl/api/products.json";       

        /// <summary>
        /// Set on each failure and cleared only by a successful download, so it is meaningful right
        /// after a call that returned false.
        /// </summary>
        public string ErrMsg { get; private set; }
        private string kluczAPI = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Reads the MartCeramicKluczAPI setting through rejestry.GetRejestry; a blank result
            // makes both download methods return false before any request.
            this.kluczAPI = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MartCeramicKluczAPI", true, Conn);
        }

        public bool GetCheck()
        {
            bool pobrano = false;

            if (string.IsNullOrWhiteSpace(this.kluczAPI))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }   

            // GetTempFileName creates an empty file; it is deleted whether the download succeeds
            // or fails, since GetFile catches its own exceptions.
            string path = System.IO.Path.GetTempFileName();

            pobrano = GetFile(path, urlProdukty, "Produkty");

            System.IO.File.Delete(path);

            return pobrano;
        }

        public bool GetDuzyJSON(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(this.kluczAPI))
            {
                ErrMsg = "Klucz API nie jest uzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }   
            return GetFile(_fileOut, urlProdukty, "Produkty");
        }

        private bool GetFile(string _file, string url, string rodzajPliku)
        {
            bool flag = false;

            try
            {
                Http http;
                http = new Http();

                bool success;

                // Nothing is requested unless the Chilkat unlock succeeds; otherwise only a
                // generic component message is stored.
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");

                if (success == true)
                {
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;

                    // The key travels in the X-API-KEY header, with Accept asking for JSON.
                    http.SetRequestHeader("X-API-KEY", this.kluczAPI);
                    http.Accept = "application/json";

                    success = http.Download(url, _file);
                    if (success == true)
                    {
                        ErrMsg = string.Empty;
                        flag = true;
                    }
                    else
                    {
                        ErrMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                        flag = false;
                    }
                }
                else
                {
                    flag = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                ErrMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, ex.Message);
                flag = false;
            }

            return flag;
        }
    }
}
