/*
 * Downloads one configured address as UTF-8, checks that the response parses as XML, and saves the
 * parsed document to a file. GetCheck does the same into a temp file and then deletes it. Failures
 * set ErrMsg and return false.
 */
using ixraLio.objekty.online;
using System;
using System.IO;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Importa
{
    public class online
    {
        string link;

        public string ErrMsg { get; set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ImportaLink", true, Conn);
        }

        public bool GetXml(string fileOut)
        {
            var retVal = true;
            try
            {
                var webserwis = new webserwis() { Kodowanie = System.Text.Encoding.UTF8 };
                var response = webserwis.GET(link);

                // Because the response is parsed before saving, a non-XML response never reaches
                // fileOut. Save writes the re-serialised tree, so whitespace and declaration may
                // differ from the raw text.
                if (string.IsNullOrWhiteSpace(webserwis.Error))
                {
                    XDocument.Parse(response).Save(fileOut);
                }
                else
                {
                    this.ErrMsg = webserwis.Error;
                    retVal = false;
                }

            }
            catch (System.Xml.XmlException ex)
            {
                // XmlException is caught ahead of the general handler, so a format problem gets
                // its own message, separate from network errors.
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + ex.Message;
                retVal = false;
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                retVal = false;
            }
            return retVal;
        }

        public bool GetCheck()
        {
            var tmpPath = Path.GetTempFileName();
            var result = GetXml(tmpPath);
            File.Delete(tmpPath);
            return result;
        }
    }
}
