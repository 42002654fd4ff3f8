/*
 * Downloads feed files over HTTP with Chilkat to a local path, taking each feed URL from settings
 * read in the constructor. GetDuzyXML and GetStanyXML pick a URL and hand it to GetFile, which
 * reports success as a bool and leaves any error text in ErrMsg. GetCheck uses the same path as a
 * connectivity test.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.GaleriaSportowa
{
    class online
    {
        /// <summary>
        /// Reset at the start of each GetFile call, so it describes only the latest download.
        /// </summary>
        string errMsg;
        public string ErrMsg { get { return this.errMsg; } set { this.errMsg = value; } }

        /// <summary>
        /// Filled by the constructor from the settings store, using keys with the same names.
        /// </summary>
        private string GaleriaSportowaXML = String.Empty;
        private string GaleriaSportowaOdziezXML = String.Empty;
        private string GaleriaSportowaStanyXML = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.GaleriaSportowaXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaleriaSportowaXML", true, Conn);
            this.GaleriaSportowaOdziezXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaleriaSportowaOdziezXML", true, Conn);
            this.GaleriaSportowaStanyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaleriaSportowaStanyXML", true, Conn);
        }

        public Boolean GetDuzyXML(string _file)
        {
            return GetFile(_file, GaleriaSportowaXML);
        }



        public Boolean GetStanyXML(string _file)
        {
            return GetFile(_file, GaleriaSportowaStanyXML);
        }

        /// <summary>
        /// Writes the response body to _file. If the Chilkat unlock fails, it returns false and
        /// ErrMsg stays empty. A failed download puts Chilkat's LastErrorText in ErrMsg, and a
        /// thrown exception is caught with its message stored.
        /// </summary>
        public Boolean GetFile(string _file, string url)
        {
            errMsg = string.Empty;
            try
            {
                Chilkat.Http http = new Chilkat.Http();

                bool success;

                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {

                    http.UrlDecode("utf-8");

                    // Tell Chilkat to follow redirects automatically (i.e. handle 3xx responses)...
                    http.FollowRedirects = true;
                    http.BasicAuth = false;
                    // Routes the request through the system's Internet Explorer proxy settings.
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    success = http.Download(url, _file);

                    if (success != true)
                    {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                        return false;

                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {


                this.ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Downloads the stock feed into a fresh temp file and deletes it, returning only whether
        /// the download worked.
        /// </summary>
        public bool GetCheck()
        {
            String tempFile = Path.GetTempFileName();
            bool res = GetFile(tempFile, GaleriaSportowaStanyXML);
            File.Delete(tempFile);
            return res;
        }
    }
}
