/*
 * Fetches the Vena offers XML from a link read through rejestry.GetRejestry and writes it to disk
 * in a shape VenaConnector can deserialize. Pobierz downloads the response as a string with
 * Chilkat and removes characters invalid in XML. It then strips the DOCTYPE and SOAP envelope
 * markup so that loadOffers becomes the root, and saves the text in the encoding its own
 * declaration names. GetCheck tests the same link separately through SendHelper's static request
 * state. Failures return false, with the reason in ErrMsg.
 */
using Chilkat;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace ixraLio.objekty.online.Vena
{
    internal class online
    {
        string errMsg = string.Empty;
        string UrlDuzyXML { get; set; }
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.UrlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VenaLink", true, Conn);
        }

        public bool GetProduktyXML(string _fileOut)
        {
            return Pobierz(_fileOut, UrlDuzyXML);
        }

        public bool Pobierz(string _file, string _url)
        {
            // ok starts true and is cleared on each failure path, so only a non-null response that
            // parses and saves leaves it true.
            bool ok = true;
            Chilkat.Http http = null;
            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    http.ReadTimeout = 320;
                    string hresponse = http.QuickGetStr(_url);

                    // A null response is the failure case. The message appends the statusText that
                    // sftp.ErrorXml pulls from Chilkat's LastErrorXml.
                    if (hresponse == null)
                    {
                        ok = false;
                        errMsg = string.Concat("Błąd autoryzacji. Opis: ", sftp.ErrorXml("QuickGetStr", http.LastErrorXml, @"/ChilkatLog/QuickGetStr/httpRequestStr/a_quickReq/quickHttpRequest/statusText"));
                    }
                    else
                    {
                        // The parse only reads the XML declaration, and it throws into the catch
                        // below when the text is not well-formed. For example,
                        // encoding="ISO-8859-2" makes the file be written in that encoding, while
                        // no declaration means UTF-8. An unknown encoding name makes GetEncoding
                        // throw, which is caught as well.
                        XDocument document = XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(hresponse));
                        Encoding fileEncoding = document.Declaration != null && !string.IsNullOrWhiteSpace(document.Declaration.Encoding)
                            ? Encoding.GetEncoding(document.Declaration.Encoding)
                            : Encoding.UTF8;

                        // Removing these exact strings leaves loadOffers as the document root. A
                        // variant with other spacing or prefixes is left in place.
                        File.WriteAllText(_file, zleZnaki.RemoveInvalidXmlChars(hresponse
                            .Replace("<!DOCTYPE pasaz:Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)
                            .Replace("<!DOCTYPE Envelope SYSTEM \"loadOffers.dtd\">", string.Empty)
                            .Replace("<pasaz:Envelope xmlns:pasaz=\"http://schemas.xmlsoap.org/soap/envelope/\">", string.Empty)
                            .Replace("<pasaz:Body>", string.Empty)
                            .Replace("</pasaz:Body></pasaz:Envelope>", string.Empty)), fileEncoding);
                    }
                }
                else
                {
                    ok = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                ok = false;
            }
            finally
            {
                http = null;
            }
            return ok;
        }

        /// <summary>
        /// Only status 200 counts as success. Any other code, for example 404, yields a message
        /// with that code, followed by SendHelper.LastError on a new line when it is not blank.
        /// ExtendWaitingTime is raised just around this one request.
        /// </summary>
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(this.UrlDuzyXML))
            {
                this.errMsg = "Linki do plików nie mogą być puste";
                return false;
            }

            ixraLio.Eksport.SendHelper.ExtendWaitingTime = true;
            ixraLio.Eksport.SendHelper.DoRequest(this.UrlDuzyXML, true, "", "");
            ixraLio.Eksport.SendHelper.ExtendWaitingTime = false;
            if (200 != ixraLio.Eksport.SendHelper.LastStatusCode)
            {
                this.errMsg = string.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", ixraLio.Eksport.SendHelper.LastStatusCode);
                if (!string.IsNullOrWhiteSpace(ixraLio.Eksport.SendHelper.LastError))
                {
                    this.errMsg += string.Format("{0}Opis błędu: {1}", Environment.NewLine, ixraLio.Eksport.SendHelper.LastError);
                }
                return false;
            }

            return true;
        }
    }
}
