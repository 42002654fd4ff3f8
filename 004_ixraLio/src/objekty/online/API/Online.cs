/*
 * Downloads a price list as XML from an HTTP endpoint whose query string carries the stored
 * credentials, and saves it only when the response has no error element. The constructor fixes the
 * URL once, and GetCheck runs the download against a throwaway file.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.API
{
    class online
    {
        readonly string baseLink;
        public string ErrMsg { get; private set; }

        /// <summary>
        /// Appending "" turns a null setting into an empty string, because Uri.EscapeDataString
        /// throws on null.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The credentials are URL encoded before they are put into the query string, so special
            // characters in them do not change the request.
            baseLink = string.Format("https://pricelist.api.de/pricelist/?shop=API&cid={0}&cpw={1}&action=FULL&format=xml&attachmentFilename=pricelist_api.xml",
                Uri.EscapeDataString(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "APILogin", true, Conn) + ""),
                Uri.EscapeDataString(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "APIPwd", true, Conn) + ""));
        }

        public bool GetDuzyXML(string fileOut)
        {
            bool ret = true;
            try
            {
                webserwis ws = new webserwis() { Kodowanie = Encoding.UTF8 };
                string response = ws.GET(baseLink);
                if (string.IsNullOrWhiteSpace(ws.Error))
                {
                    XDocument doc = XDocument.Parse(response);
                    // Casting a missing element to string yields null, so only a non-blank error
                    // element directly under the root counts as a failure.
                    string error = (string)doc.Root.Element("error");
                    if (string.IsNullOrWhiteSpace(error))
                    {
                        doc.Save(fileOut);
                    }
                    else
                    {
                        ret = false;
                        ErrMsg = error;
                    }
                }
                else
                {
                    ErrMsg = ws.Error;
                    ret = false;
                }
            }
            catch (XmlException ex)
            {
                // A response that is not well-formed XML is reported with the parser's message
                // appended.
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + ex.Message;
                ret = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ret = false;
            }
            return ret;
        }

        public bool GetCheck()
        {
            string _file = Path.GetTempFileName();
            bool ret = GetDuzyXML(_file);
            // GetDuzyXML catches its own exceptions, so the delete is reached after every outcome
            // of the download.
            File.Delete(_file);
            return ret;
        }
    }
}
