/*
 * Downloads the Studyjne product feed with Chilkat HTTP. The constructor reads the feed address
 * from stored settings. GetProduktyCeneo and GetCheck both hand that address to GetFile, which
 * saves the response to a local path and returns whether the download succeeded.
 */
using System;
using System.IO;
using Chilkat;
using PhoneNumbers;

namespace ixraLio.objekty.online.Studyjne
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
            this.DuzyXML = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "StudyjneDuzyXML", true, Conn);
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
                // When unlocking fails the method returns false without touching ErrMsg; ErrMsg
                // changes only when an exception is caught.
                _success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (_success == false)
                {
                    return false;
                }
                _http.UrlDecode("utf-8");
                // Redirects are followed, so an address that redirects still ends at the final
                // file. Download's own result is returned as is, so a false from it also leaves
                // ErrMsg unchanged.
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
        /// Info o tym czy moduł działa dobrze - weryfikacja logowania
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // The probe file is deleted after the download whatever the result.
            string tmpFile = Path.GetTempFileName();
            bool test = GetFile(tmpFile, DuzyXML);
            File.Delete(tmpFile);
            return test;
        }
    }
}
