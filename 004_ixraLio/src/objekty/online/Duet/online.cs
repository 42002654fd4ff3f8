/*
 * Downloads an XML document from a URL read from settings, checks that it parses as XML and saves
 * it to a given path. It returns true on success; otherwise it returns false and leaves the error
 * text in ErrMsg. GetCheck runs the same download into a temp file and deletes that file
 * afterwards, so only the success flag is kept.
 */
using System;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Duet
{
    public class online
    {
        private string fileUrl;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, String app, String Conn, string idUstawienia)
        {
            // The URL is read once here, and every later GetFile or GetCheck call reuses it.
            this.fileUrl = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DuetLink", true, Conn));
        }

        public bool GetFile(string fileOut)
        {
            bool errorPrompt = true;
            try
            {
                webserwis _webserwis = new webserwis { Kodowanie = System.Text.Encoding.UTF8 };
                var zawartosc = _webserwis.GET(fileUrl);
                if (string.IsNullOrWhiteSpace(_webserwis.Error))
                {
                    // Parsing happens before saving, so a reply that is not XML is never written
                    // to fileOut; the XmlException from Parse lands in the first catch.
                    XDocument doc = XDocument.Parse(zawartosc);
                    doc.Save(fileOut);
                }
                else
                {
                    errorPrompt = false;
                    this.ErrMsg = _webserwis.Error;
                }                                              
            }
            catch (System.Xml.XmlException e)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły " + e.Message;
                errorPrompt = false;
            }
            catch (System.Exception exc)
            {
                this.ErrMsg = exc.Message;
                errorPrompt = false;
            }

            return errorPrompt;
        }

        public bool GetCheck()
        {
            string tempfile = System.IO.Path.GetTempFileName();
            var result = GetFile(tempfile);
            System.IO.File.Delete(tempfile);
            return result;

        }
    }

}
