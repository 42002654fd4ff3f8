/*
 * Downloads two XML files from links held in stored settings, link and linkDostepnosc, streaming
 * each straight to disk with WebClient. Both methods share errMsg, and each failure replaces its
 * text. GetCheck tests only the main link, using a temporary file that is deleted afterwards.
 */
using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.Pierrot
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            set { errMsg = value; }
            get { return errMsg; }
        }

        private string link = string.Empty;
        private string linkDostepnosc = string.Empty;
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PierrotXML", true, Conn);
            linkDostepnosc = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PierrotDostepnoscXML", true, Conn);
        }

        public bool GetFileXML(string _fileOut)
        {
            Boolean result = false;
            string xml = string.Empty;
            try
            {
                // The user-agent header is set before the download. DownloadFile writes the
                // response bytes unchanged, so unlike the webserwis-based loaders there is no
                // character cleanup or re-encoding.
                using (WebClient client = new WebClient() { Headers = { { "user-agent", webserwisy.UserAgent } } })
                {
                    client.DownloadFile(link, _fileOut);
                }

                result = true;
            }
            catch (Exception ex)
            {
                // The exception message replaces any earlier errMsg, and false is returned.
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                xml = string.Empty;
            }
            return result;
        }

        public bool GetDostepnoscXML(string _fileOut)
        {
            Boolean result = false;
            string xml = string.Empty;
            try
            {
                using (WebClient client = new WebClient() { Headers = { { "user-agent", webserwisy.UserAgent } } })
                {
                    // Same download as GetFileXML, but from linkDostepnosc into the given file.
                    client.DownloadFile(linkDostepnosc, _fileOut);
                }

                result = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                xml = string.Empty;
            }
            return result;
        }
        /// <summary>
        /// The temporary file created by the check is deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            try
            {
                return GetFileXML(temp);
            }
            finally
            {
                // The temporary file is deleted even if the download throws. An IOException from
                // the delete is ignored so the check's result stands.
                try { File.Delete(temp); }
                catch (IOException) { }
            }
        }
    }
}
