/*
 * Downloads the Playroom XML with the project's webserwis client and writes it to disk only after
 * it parses as XML. GetCheck runs the same download into a temporary file and deletes it, keeping
 * just the outcome. Failures return false with the reason in ErrMsg.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Playroom
{
    public class online
    {
        public string ErrMsg { get; private set; }

        private string link = string.Empty;
        private string link_stan = string.Empty;

        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlayroomXML", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool result = true;
            try
            {
                webserwis webSerwis = new webserwis();
                webSerwis.Kodowanie = Encoding.UTF8;
                webSerwis.timeOut = 600000;
                string value = webSerwis.GET(link);

                // A non-blank Error marks a failed request, and the body is then not parsed.
                if (string.IsNullOrWhiteSpace(webSerwis.Error))
                { 
                    // The file receives XDocument's re-serialized copy of the response, not the
                    // raw text. A body that is not well-formed throws in Parse before Save, so
                    // nothing is written.
                    XDocument.Parse(value).Save(_fileOut);
                }
                else
                {
                    ErrMsg = webSerwis.Error;
                    result = false;
                }
            }
            catch (XmlException ex)
            {
                // This handler comes before the general one because XmlException derives from
                // Exception; the reverse order would not compile.
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + ex.Message;
                result = false;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                result = false;
            }
            return result;
        }

        public bool GetCheck()
        {
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetFile(_file);
            File.Delete(_file);
            return result;
        }
    }
}
