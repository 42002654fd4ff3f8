/*
 * Downloads an XML document over HTTP from a link read from settings, checks that it parses, and
 * saves it. GetCheck runs the same download into a temp file and deletes it.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Micros
{
    public class online
    {
        #region Właściwości

        public string ErrMsg { get; private set; }
        /// <summary>
        /// The link is public, so a caller can point the next download at another address after
        /// construction.
        /// </summary>
        public string link = string.Empty;

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MicrosLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            bool result = true;
            try
            {
                var web = new webserwis();
                var xml = web.GET(link);
                // A null, empty or whitespace Error means the response is used. The saved file is
                // XDocument's re-serialization, not the raw response, and a parse failure goes to
                // the XmlException handler.
                if (string.IsNullOrWhiteSpace(web.Error))
                {
                    XDocument.Parse(xml).Save(_file);
                }
                else
                {
                    ErrMsg = web.Error;
                    result = false;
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
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetFile(_file);
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion
    }
}
