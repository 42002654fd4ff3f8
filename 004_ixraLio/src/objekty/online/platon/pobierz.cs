/*
 * Downloads the full catalogue and the stock XML file with the Chilkat HTTP component, using two
 * addresses read from settings when the object is built. GetFile and GetZmiany24h each choose an
 * address and pass it to Download, while GetCheck downloads the stock file into a temporary file.
 * Download reports problems by returning false rather than throwing.
 */
using System;
using System.IO;
using System.Web;

namespace ixraLio.objekty.online.platon
{
    public class pobierz
    {
        private string duzyXML;
        private string stanyXML;

        /// <summary>
        /// Set only when Download catches an exception, and not cleared after a later success.
        /// </summary>
        public string ErrMsg { get; private set; }

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            duzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlatonDuzyXML", true, Conn);
            stanyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlatonStanyXML", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            return Download(duzyXML, _fileOut);
        }

        public bool GetZmiany24h(string _fileOut)
        {
            return Download(stanyXML, _fileOut);
        }

        public bool GetCheck()
        {
            // The check downloads the smaller stock list, and the temporary file is then deleted.
            var _fileOut = Path.GetTempFileName();
            try
            {
                return Download(stanyXML, _fileOut);
            }
            finally
            {
                try { File.Delete(_fileOut); }
                catch (IOException) { }
            }
        }


        public bool Download(string url, string _file)
        {
            try
            {
                var http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    return false;
                }

                // Redirects are followed and Internet Explorer proxy settings are used, so
                // requests go through the system's configured proxy.
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                http.UseIEProxy = true;

                return http.Download(url, _file);
            }
            catch (Exception Ex)
            {
                ErrMsg = Ex.Message;
                return false;
            }
        }
    }
}
