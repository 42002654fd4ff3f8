/*
 * Downloads the Telcon product feed with Chilkat HTTP. The constructor reads the feed address from
 * stored settings. GetProducts and GetCheck both pass it to GetFile, which saves the response to a
 * local path and returns whether the download succeeded, with exception messages kept in ErrMsg.
 */
using System;
using System.IO;
using Chilkat;
using System.ServiceModel.Configuration;
using System.ServiceModel;
namespace ixraLio.objekty.online.Telcon
{
    class online
    {
        string link = string.Empty;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        private string errMsg = string.Empty;
        
        public online(string _soft, string app, string Conn,string idUstawienia) 
        {
            link = rejestry.GetRejestry(idUstawienia,_soft, "TelconDuzyXML", true, Conn);
        }        
        
        /// <summary>
        /// Metoda pobiera duzy plik XML z serwerów Telcon
        /// </summary>
        /// <param name="_file">Lokalizacja zapisu na dysku</param>
        /// <returns></returns>
        public bool GetProducts(string _file)
        {
            return GetFile(_file, link);
        }

        public bool GetFile(string _file, string _url)
        {
            try
            {
                Chilkat.Http _http = new Chilkat.Http();
                bool _success;
                // A failed unlock returns false without writing ErrMsg, so an empty ErrMsg after
                // false does not mean the download was attempted.
                _success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (_success == false)
                {
                    return false;
                }
                _http.UrlDecode("utf-8");
                // Redirects are followed, and unlike the other feeds both connect and read
                // timeouts are set here before the download.
                _http.FollowRedirects = true;
                _http.BasicAuth = true;
                _http.ConnectTimeout = 0;
                _http.ReadTimeout = 0;                    
                _http.UserAgent = webserwisy.UserAgent;
                // Download's result is returned directly; a false from it leaves ErrMsg as it was.
                return _http.Download(_url, _file);
            }
            catch (Exception ex)
            {
                
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // The feed is fetched into a temp file that is deleted afterwards, keeping only the
            // success flag.
            string tmpFile = Path.GetTempFileName();
            bool test = GetFile(tmpFile, link);
            File.Delete(tmpFile);
            return test;
        }
    }
}
