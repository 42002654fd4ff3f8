/*
 * Fetches the offer export from an address kept in the registry settings and saves it as a bare
 * loadOffers XML file for KQSConnector to deserialize. The constructor loads the address once, and
 * GetFile does the download, unwrapping and saving. GetFileAll delegates to GetFile, and GetCheck
 * uses it as a reachability test on a temporary file. Failures are reported as a false return with
 * the reason in ErrMsg.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.KQS.DuzyCSV;
using System;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.KQS
{
    class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string urlDuzy = string.Empty;
        private string filePath = string.Empty;

      

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Read once here; every download made by this instance uses this value.
            urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KQSCeneo", true, Conn);
            
        }

        /// <summary>
        /// Returns true only after the file is written; a failed unlock, a null response, text that
        /// does not parse as XML or a write error gives false.
        /// </summary>
        public bool GetFile(string _file, string link)
        {
            string url = urlDuzy;
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.UseIEProxy = true;
                        http.ReadTimeout = 320;
                        string resultMessage = http.QuickGetStr(url);

                        if (resultMessage == null) return false;

                        // Zwraca XDocument z deklaracją
                        XDocument xDocument = XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(resultMessage));

                        // Kodowanie z deklaracji XML, domyślnie UTF-8
                        Encoding xmlEncoding = xDocument.Declaration != null && !string.IsNullOrWhiteSpace(xDocument.Declaration.Encoding)
                            ? Encoding.GetEncoding(xDocument.Declaration.Encoding)
                            : Encoding.UTF8;

                        // Removes the DOCTYPE and the SOAP envelope and body texts by exact string
                        // match, so the saved root is the inner element; any difference in spacing
                        // or prefix leaves the wrapper in place. The file is written in the
                        // encoding named by the XML declaration, so its bytes agree with that
                        // declaration.
                        System.IO.File.WriteAllText(_file, zleZnaki.RemoveInvalidXmlChars(resultMessage
                            .Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)
                            .Replace("<!DOCTYPE Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)
                            .Replace("<pasaz:Envelope xmlns:pasaz=\"http://schemas.xmlsoap.org/soap/envelope/\">", string.Empty)
                            .Replace("<pasaz:Body>", string.Empty)
                            .Replace("</pasaz:Body></pasaz:Envelope>", string.Empty)), xmlEncoding);

                        return true;
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, urlDuzy);

        }
        


        /// <summary>
        /// Downloads to a temporary file and then deletes it, so the result says only whether the
        /// full fetch-and-save path works.
        /// </summary>
        public bool GetCheck()
        {
            string tempFile = System.IO.Path.GetTempFileName();
            bool ret = GetFileAll(tempFile);
            System.IO.File.Delete(tempFile);
            return ret;
        }
    }

}
