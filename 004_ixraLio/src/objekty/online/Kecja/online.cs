/*
 * Downloads a single configured address, decodes it as UTF-8, and saves it only if it parses as
 * XML. Errors are recorded in ErrMsg, which only this class can set. GetCheck runs the same
 * download into a temp file and removes it afterwards.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Kecja
{
    public class online
    {
        private string link;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KecjaLink", true, Conn);
        }

        /// <summary>
        /// Returns true only when webserwis reports no Error and the response parses. What Save
        /// writes is the parsed tree, not the raw response text.
        /// </summary>
        public bool GetFile(string fileOut)
        {
            var retVal = true;
            try
            {
                var webserwis = new webserwis() { Kodowanie = Encoding.UTF8 };
                var response = webserwis.GET(link);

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
            catch (XmlException ex)
            {
                // A malformed response lands here rather than in the general catch, so the message
                // names the format problem and includes the parser's detail.
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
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
            var tmpfile = Path.GetTempFileName();
            var result = this.GetFile(tmpfile);
            File.Delete(tmpfile);
            return result;
        }
    }
}
