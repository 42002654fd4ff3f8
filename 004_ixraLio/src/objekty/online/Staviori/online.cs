/*
 * Downloads the Staviori feed from a link in the settings registry and decodes it as ISO-8859-2.
 * It removes characters not allowed in XML and parses the text with XDocument before saving, so
 * only well-formed XML reaches the output file. XML parse errors get a fixed prefix on ErrMsg. The
 * check downloads into a temp file and then deletes it.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using ixraLio.TranformtionHelper;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Staviori
{
    public class online
    {
        public string ErrMsg { get; private set; }

        public string link = string.Empty;
        public online(
         string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "StavioriLink", true, Conn);
        }
        public bool GetFile(string _fileOut)
        {
            bool result = true;
            try
            {
                webserwis _webserwis = new webserwis();
                _webserwis.Kodowanie = Encoding.GetEncoding("ISO-8859-2");
                _webserwis.TimeOut = 600000;
                string service = _webserwis.GET(link);
                if (_webserwis.Error != string.Empty)
                {
                    ErrMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    // Parsing also validates the cleaned text, and the file is re-serialized by
                    // XDocument.Save rather than copied byte for byte.
                    XDocument xdocument = XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(service));
                    xdocument.Save(_fileOut);
                }
            }
            catch (XmlException ex)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                result = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }

        public bool GetCheck()
        {
            string _temp = Path.GetTempFileName();
            bool result = GetFile(_temp);
            // File.Delete has no try around it, so an exception there propagates in place of the
            // result.
            File.Delete(_temp);
            return result;
        }
    }
}
