/*
 * Downloads the KidsDepot offer XML from a registry-configured URL and saves it in a form
 * KidsDepotConnector can read. FileGET fetches the body as a string and learns the encoding from
 * its XML declaration. It then strips the SOAP envelope and DOCTYPE text around the offers,
 * removes invalid XML characters and writes the rest to disk. GetCheck only sends a request
 * through SendHelper and judges the HTTP status code.
 */
using Chilkat;
using System;
using System.IO;
using System.Xml.Linq;

namespace ixraLio.objekty.online.KidsDepot
{
    class online
    {
        /// <summary>
        /// Adres URL pliku XML ze wszystkimi produktami.
        /// </summary>
        private string UrlDuzyXML { get; set; }

        /// <summary>
        /// Read-only outside the class. It keeps the last failure message and is not cleared after
        /// a success.
        /// </summary>
        public string ErrMsg { get => errMsg; }

        private string errMsg = string.Empty;

        #region -- Konstruktor --

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KidsDepotLink", true, Conn);
        }

        #endregion -- Konstruktor --

        /// <summary>
        /// Unlike GetCheck, this does not test for a blank URL before calling FileGET.
        /// </summary>
        public bool GetProduktyXML(string _fileOut)
        {
            return FileGET(_fileOut, UrlDuzyXML);
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(UrlDuzyXML))
            {
                errMsg = "Linki do plików nie mogą być puste";
                return false;
            }

            // The flag is static SendHelper state and is set back to false right after the
            // request.
            Eksport.SendHelper.ExtendWaitingTime = true;
            Eksport.SendHelper.DoRequest(UrlDuzyXML, true, "", "");
            Eksport.SendHelper.ExtendWaitingTime = false;

            // Only exactly 200 passes. For example, 404 gives a message naming 404, with LastError
            // appended on a new line when it is not blank.
            if (200 != Eksport.SendHelper.LastStatusCode)
            {
                errMsg = $"Wystąpił błąd podczas próby pobrania pliku, " +
                    $"zwrócono kod odpowiedzi HTTP: {Eksport.SendHelper.LastStatusCode}";
                if (!string.IsNullOrWhiteSpace(Eksport.SendHelper.LastError))
                {
                    errMsg += $"{Environment.NewLine}Opis błędu: {Eksport.SendHelper.LastError}";
                }
                return false;
            }
            return true;
        }

        #region -- Pobieranie plików wskazujących URL --

        private bool FileGET(string _file, string _url)
        {
            bool ret = true;
            try
            {
                var http = new Chilkat.Http();
                var success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    http.ReadTimeout = 320;

                    string xmlPostHttp = http.QuickGetStr(_url);

                    // QuickGetStr returns null on failure. The message is then taken from the
                    // statusText node of the quick request in Chilkat's LastErrorXml.
                    if (xmlPostHttp == null)
                    {
                        ret = false;
                        errMsg = "Błąd autoryzacji. Opis: " + sftp.ErrorXml("QuickGetStr", http.LastErrorXml, "/ChilkatLog/QuickGetStr/httpRequestStr/a_quickReq/quickHttpRequest/statusText");
                    }
                    else
                    {
                        // The parse is used only to read the declared encoding. Malformed XML
                        // throws here and is reported through the catch.
                        XDocument xDoc = XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(xmlPostHttp));
                        var encoding = xDoc.Declaration != null && !string.IsNullOrWhiteSpace(xDoc.Declaration.Encoding) ?
                            System.Text.Encoding.GetEncoding(xDoc.Declaration.Encoding) : System.Text.Encoding.UTF8;

                        // Each Replace matches exact text, so a wrapper with different spacing or
                        // attributes stays in the file. Writing with the declared encoding keeps
                        // the bytes consistent with the declaration that remains at the top.
                        File.WriteAllText(_file,
                            zleZnaki.RemoveInvalidXmlChars(xmlPostHttp.Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)
                            .Replace("<!DOCTYPE Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)
                            .Replace("<pasaz:Envelope xmlns:pasaz=\"http://schemas.xmlsoap.org/soap/envelope/\">", string.Empty)
                            .Replace("<pasaz:Body>", string.Empty)
                            .Replace("</pasaz:Body></pasaz:Envelope>", string.Empty)),
                            encoding);
                    }
                }
                else
                {
                    ret = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here as false with its message, including an unknown encoding
                // name from GetEncoding or a file write error.
                errMsg = ex.Message;
                ret = false;
            }
            return ret;
        }

        #endregion -- Pobieranie plików wskazujących URL --
    }
}
