/*
 * Fetches an XML document over HTTP from a link read from settings and stores it in a file. GetXml
 * reads the whole response through webserwis and rejects it when webserwis reports an error;
 * otherwise it parses and re-saves it. GetCheck runs the same download into a temp file and then
 * deletes it.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Horn
{
    public class online
    {
        #region Właściwości

        public string ErrMsg { get; private set; }
        private string link = string.Empty;

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HornLink", true, Conn);
        }

        public bool GetXml(string _file)
        {
            bool result = true;
            try
            {
                var web = new webserwis();
                var xml = web.GET(link);
                if (!string.IsNullOrWhiteSpace(web.Error))
                {
                    result = false;
                    ErrMsg = web.Error;
                }
                else
                {
                    // Because the response is parsed before saving, the file is written only when
                    // the response is well-formed XML. It is re-serialized by XDocument rather
                    // than copied byte for byte, and a parse failure lands in the XmlException
                    // handler.
                    XDocument.Parse(xml).Save(_file);
                }
            }
            catch (XmlException ex)
            {
                result = false;
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Błąd: " + ex.Message;
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        public bool GetCheck()
        {
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetXml(_file);
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion
    }
}
