/*
 * Downloads the Lampex feed from a link kept in registry settings and saves it as an XML file.
 * GetCheck downloads into a temporary file only to test the feed, then deletes it. GetFile reports
 * failure by setting ErrMsg and returning false instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Lampex
{
    class online
    {
		public string ErrMsg { get; private set; }


		private string link = string.Empty;
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The link is read only once, here, so a changed setting applies only to a new
            // instance.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LampexDuzyXML", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            var ret = true;

            try
            {
                webserwis web = new webserwis
                {
                    Kodowanie = Encoding.UTF8
                };

                var xml = web.GET(link);
                
                if (!string.IsNullOrWhiteSpace(web.Error))
                {
                    ErrMsg = web.Error;
                    ret = false;
                }
                else
                {
                    // Parsing before saving sends a non-XML reply to the XmlException handler, and
                    // in that case no output file is written.
                    XDocument doc = XDocument.Parse(xml);
                    doc.Save(_fileOut);
                }
            }
            catch (XmlException ex)
            {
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
            var tmp = Path.GetTempFileName();
            bool ret = GetFile(tmp);

            File.Delete(tmp);
            return ret;
        }
    }
}
