/*
 * Downloads a single XML feed, from a URL stored under "Foto7XML" in the settings registry, into a
 * file chosen by the caller. The request carries the user agent from webserwisy. GetCheck reuses
 * that download with a temp file and removes the file afterwards.
 */
using System;
using System.Net;
using System.IO;

namespace ixraLio.objekty.online.foto7
{
    public class online
    {
        private string errMsg;
        /// <summary>
        /// Carries the message of the last caught exception. A later success leaves it unchanged.
        /// </summary>
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        
        string link = string.Empty;
        
        string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Foto7XML", true, Conn);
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
                // Every exception from the request or the file write ends here, so the method
                // reports failure through its return value instead of throwing.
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
        /// The check downloads the whole feed into a temp file that is then deleted.
        /// </summary>
        public bool GetCheck()
        {
            string folder = Path.GetTempFileName();
            try
            {
                return GetFileXML(folder);
            }
            finally
            {
                // Only IOException from the delete is ignored, so cleanup cannot override the
                // download result; any other exception still propagates.
                try { File.Delete(folder); }
                catch (IOException) { }
            }
        }
    }
}
