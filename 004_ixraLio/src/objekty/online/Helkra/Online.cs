/*
 * Downloads Helkra files to local paths. Each method returns true on success and false on failure
 * and keeps the reason in ErrMsg. The constructor reads four link settings through
 * rejestry.GetRejestry. GetFile, GetFile2 and GetProduktyXML each fetch one of them with
 * WebClient, while GetMalyXMLH2 fetches the fourth through Chilkat Http. GetCheck reuses
 * GetProduktyXML with a throwaway temp file, and the static GetProduktyH2 downloads from a
 * caller-supplied URL and reports through an out parameter.
 */
using System;
using System.IO;
using System.Net;
using Chilkat;

namespace ixraLio.objekty.online.Helkra
{
    public class online
    {
        /// <summary>
        /// errMsg is shared by the instance download methods. GetFile, GetFile2 and GetProduktyXML
        /// set it only on failure, while GetFileMalyXML also clears it on success. After a
        /// successful WebClient download it can therefore still hold an earlier message.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string link = string.Empty;
        private string link2 = string.Empty;
        private string linkXML = string.Empty;
        private string linkH2MalyXML = string.Empty;
        private string post = string.Empty;

        /// <summary>
        /// All four keys are read with the same idUstawienia, _registry_Logowanie and Conn; only
        /// the key name differs.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkHelkra", true, Conn);
            link2 = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Link2Helkra", true, Conn);
            linkXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkXMLHelkra", true, Conn);
            linkH2MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkHelkraH2MalyXML", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool downloaded = false;
            string responseString = string.Empty;

            try
            {
                // A new WebClient is built per call and sends webserwisy.UserAgent as its
                // user-agent. DownloadFile blocks until the response is written to _fileOut. Any
                // exception, including an HTTP error status, lands in the catch.
                var myWebClient = new WebClient
                {
                    Headers = { { "user-agent", webserwisy.UserAgent } }
                };
                myWebClient.DownloadFile(link, _fileOut);
                downloaded = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                downloaded = false;
            }
            finally
            {
                responseString = string.Empty;
            }
            return downloaded;
        }

        public bool GetFile2(string _fileOut)
        {
            bool downloaded = false;
            string responseString = string.Empty;

            try
            {
                var myWebClient = new WebClient
                {
                    Headers = { { "user-agent", webserwisy.UserAgent } }
                };
                myWebClient.DownloadFile(link2, _fileOut);
                downloaded = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                downloaded = false;
            }
            finally
            {
                responseString = string.Empty;
            }

            return downloaded;
        }

        public bool GetProduktyXML(string _fileOut)
        {
            bool downloaded = false;
            string responseString = string.Empty;

            try
            {
                var myWebClient = new WebClient
                {
                    Headers = { { "user-agent", webserwisy.UserAgent } }
                };
                myWebClient.DownloadFile(linkXML, _fileOut);
                downloaded = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                downloaded = false;
            }
            finally
            {
                responseString = string.Empty;
            }

            return downloaded;
        }

        /// <summary>
        /// Downloads the full feed to a temp file that is then deleted.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates a zero-byte file first. The finally deletes it whether the
            // download succeeded or failed, and an IOException from the delete is ignored so it
            // cannot change the result.
            string _file = Path.GetTempFileName();
            try
            {
                return GetProduktyXML(_file);
            }
            finally
            {
                try { File.Delete(_file); }
                catch (IOException) { }
            }
        }

        public bool GetMalyXMLH2(string _file)
        {
            return GetFileMalyXML(_file, linkH2MalyXML);
        }

        bool GetFileMalyXML(string _file, string url)
        {
            bool flag = false;
            try
            {
                Http http = new Http();
                // The download is attempted only when ChilkatUnlock.UnlockComponent returns true.
                // Otherwise a fixed message is stored and false is returned without any network
                // call.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    HttpRequest req = new HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    // Cookies are kept in memory on this Http object and are both saved and sent
                    // during this download. A new Http is created on every call, so no cookies
                    // carry over between calls.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    if (http.Download(url, _file))
                    {
                        errMsg = string.Empty;
                        flag = true;
                    }
                    else { errMsg = "Błąd podczas pobierania pliku"; flag = false; }
                }
                else
                {
                    flag = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }

                return flag;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flag = false;
                return flag;
            }
        }

        /// <summary>
        /// Because it is static it never touches an instance's errMsg. The out errMsg is reset to
        /// empty first and set to the exception message on failure. Unlike the instance methods it
        /// sets no user-agent header.
        /// </summary>
        public static bool GetProduktyH2(string _fileOut, string _produkty, out string errMsg)
        {
            bool downloaded = false;
            string responseString = string.Empty;
            errMsg = string.Empty;

            try
            {
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(_produkty, _fileOut);
                downloaded = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                downloaded = false;
            }
            finally
            {
                responseString = string.Empty;
            }

            return downloaded;
        }
    }
}
