/*
 * Downloads two XML feeds, a product file and a stock file, from URLs stored in the settings
 * registry under "SoniaXML" and "SoniaStanXML". GetStanXML and GetFileXML differ only in which URL
 * they fetch. Both send the shared user agent, return false on any exception and leave its message
 * in ErrMsg. GetCheck tests only the product feed.
 */
using System;
using System.Net;
using System.IO;

namespace ixraLio.objekty.online.sonia
{
    public class online
    {
        private string errMsg;
        /// <summary>
        /// Successful downloads do not clear this value, so read it only after a false return.
        /// </summary>
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        string link = string.Empty;
        string link_stan = string.Empty;
        string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SoniaXML", true, Conn);
            link_stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SoniaStanXML", true, Conn);
        }
        /// <summary>
        /// Do pobrania pliku.
        /// </summary>
        /// <param name="_fileOut"></param>
        public bool GetStanXML(string _fileOut)
        {
            bool flaga = false;
            string msgBledu = string.Empty;
            try
            {
                WebClient client = new WebClient();
                client.Headers.Add("user-agent", webserwisy.UserAgent);
                // The stock feed comes from link_stan. The caller chooses the output path, and any
                // existing file there is replaced.
                client.DownloadFile(link_stan, _fileOut);

                flaga = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }
            finally
            {
                msgBledu = string.Empty;
            }

            return flaga;
        }
        /// <summary>
        /// Do pobrania pliku.
        /// </summary>
        /// <param name="_fileOut"></param>
        public bool GetFileXML(string _fileOut)
        {
            bool flaga = false;
            string msgBledu = string.Empty;
            try
            {
                WebClient client = new WebClient();
                client.Headers.Add("user-agent", webserwisy.UserAgent);
                client.DownloadFile(link, _fileOut);

                flaga = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }
            finally
            {
                msgBledu = string.Empty;
            }

            return flaga;
        }
        /// <summary>
        /// The check is a real download of the full product feed into a new temp file, which is
        /// deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            string folder = Path.GetTempFileName();
            try
            {
                // The check uses the product feed only, so a broken stock URL is not detected
                // here.
                return GetFileXML(folder);
            }
            finally
            {
                // IOException from deleting the temp file is ignored so that cleanup cannot
                // replace the download's result.
                try { File.Delete(folder); }
                catch (IOException) { }
            }
        }
    }
}
