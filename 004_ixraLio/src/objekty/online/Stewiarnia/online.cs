/*
 * Downloads Stewiarnia feed files over HTTPS with Chilkat. The constructor sets a base address for
 * both feeds and reads the API token from stored settings. GetFile appends the token to a base and
 * saves the response to a local path, and GetFileAll, GetCenyStany and GetCheck all go through it.
 * Failures return false with the reason in ErrMsg.
 */
using System;
using System.IO;
using Chilkat;
using PhoneNumbers;

namespace ixraLio.objekty.online.Stewiarnia
{
    class online
    {
        // <summary>
        // Metoda zwraca informacje o błędzie
        // </summary>
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        private string errMsg;

        string urlDuzy = string.Empty;
        string urlMaly = string.Empty;
        string token = string.Empty;
        string filePath = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Both fields hold the same base, so GetFileAll and GetCenyStany request the same
            // address.
            urlDuzy = "https://b2b.stewiarnia.pl/xmlapi/1/2/utf8/";
            urlMaly = "https://b2b.stewiarnia.pl/xmlapi/1/2/utf8/";
            token = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "StewiarniaAPI", true, Conn);
        }

        public bool GetFile(string _file, string link)
        {
            // The token is appended with no separator. The base already ends in '/', so token abc
            // becomes its last path segment.
            string url = string.Format("{0}{1}", link, token);

            try
            {
                // The Http object is disposed when the using block ends, including on the early
                // returns.
                using (Chilkat.Http _http = new Chilkat.Http())
                {
                    bool _success;
                    // If the component cannot be unlocked, nothing is downloaded and ErrMsg gets a
                    // fixed message instead of Chilkat's error text.
                    _success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (_success != true)
                    {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    if (!_http.Download(url, _file))
                    {
                        this.ErrMsg = _http.LastErrorText;
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {

                this.ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, urlDuzy);            
        }

        public bool GetCenyStany(string _file)
        {
            return GetFile(_file, urlMaly);
        }
        /// <summary>
        /// Walidacja logowania
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // Fetches the full feed into a temp file and deletes it afterwards, keeping only
            // whether the download succeeded.
            string tmpFile = Path.GetTempFileName();
            bool result = GetFileAll(tmpFile);
            File.Delete(tmpFile);
            return result;
        }
    }
}
