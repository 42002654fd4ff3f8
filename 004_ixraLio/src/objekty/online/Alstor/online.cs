/*
 * Fetches the Alstor XML feed from a link read from settings and writes it to a file once it
 * parses as XML. GetCheck runs the same fetch into a temporary file and then deletes it, as a
 * connectivity test.
 */
using System;
using System.IO;
using Chilkat;
using System.Xml.Linq;
using System.Text;

namespace ixraLio.objekty.online.Alstor
{
    class online
    {
        public string ErrMsg { get; private set; }

        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkAlstor", true, Conn);
        }

        public bool GetDuzyXML(string _fileOut)
        {
            bool success = true;
            try
            {
                webserwis wb = new webserwis();
                wb.Kodowanie = Encoding.UTF8;
                string body = wb.GET(link);

                // A non-empty Error from the web client ends the call with that message, and the
                // body is not parsed.
                if (!string.IsNullOrWhiteSpace(wb.Error))
                {
                    ErrMsg = wb.Error;
                    return false;

                }
                // Parsing acts as validation, and the saved file is XDocument's own
                // reserialization, not the server's exact bytes.
                XDocument xml = XDocument.Parse(body);
                xml.Save(_fileOut);
            }
            catch (System.Xml.XmlException ex)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            return success;

        }

        public bool GetCheck()
        {
            string _file = System.IO.Path.GetTempFileName();
            bool success = GetDuzyXML(_file);
            System.IO.File.Delete(_file);
            return success;
        }
    }


}
