/*
 * Downloads the SuperToys product feed with Chilkat HTTP. The constructor reads the feed address
 * from stored settings. GetProduktyCeneo and GetCheck both pass that address to GetFile, which
 * saves the response to a local path and returns whether it succeeded.
 */
using System;
using System.IO;
using Chilkat;
using PhoneNumbers;

namespace ixraLio.objekty.online.SuperToys
{
    class online
    {
        // <summary>
        // Metoda zwraca informacje o błędzie
        // </summary>
        private string errMsg;        
        public string ErrMsg { get { return errMsg; } set { this.errMsg = value; } }
        private string DuzyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "SuperToysDuzyXML", true, Conn);
        }

        public bool GetProduktyCeneo(string _file)
        {
            return GetFile(_file, DuzyXML);
        }

        public bool GetFile(string _file, string url)
        {
            
            try
            {
                Chilkat.Http _http = new Chilkat.Http();
                bool _success;
                // If the component cannot be unlocked, false is returned and ErrMsg keeps its
                // earlier value; only a caught exception writes it.
                _success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (_success == false)
                {
                    return false;
                }
                _http.UrlDecode("utf-8");
                // Redirects are followed, so the saved file is the final target. A false from
                // Download is passed straight back, also without a message in ErrMsg.
                _http.FollowRedirects = true;
                _http.BasicAuth = true;
                _http.UserAgent = webserwisy.UserAgent;                    
                return _http.Download(url, _file);
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Testuj połączenie
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // The temp probe file is removed right after the download, whatever the outcome.
            string tmpFile = Path.GetTempFileName();
            bool test = GetFile(tmpFile, DuzyXML);
            File.Delete(tmpFile);
            return test;
        }       
    }
}
