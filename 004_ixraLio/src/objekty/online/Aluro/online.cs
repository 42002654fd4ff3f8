/*
 * Fetches the product XML from a link stored in the settings and writes it to a file, checking
 * that the reply parses as XML on the way. GetFile reports success as a bool and leaves the reason
 * for a failure in ErrMsg. GetCheck runs GetFile against a temporary file to test the link.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ixraLio.objekty.online.Aluro
{
    public class online
    {
        /// <summary>
        /// The private setter means only this class writes ErrMsg; it is not cleared on success.
        /// </summary>
        public string ErrMsg { get; private set; }
        
        private string link = string.Empty;

        public online(string _registry_Logowanie,
                      string app,
                      string Conn,
                      string idUstawienia)
        {
            // The link is read once at construction and used as stored.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AluroLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            bool success = true;
            try
            {
                webserwis server = new webserwis
                {
                    Kodowanie = System.Text.Encoding.UTF8
                };
                // The reply body is read as UTF-8 text; the code treats a set server.Error as
                // failure instead of relying on an exception.
                string input = server.GET(link);

                if (server.Error != string.Empty)
                {
                    ErrMsg = server.Error;
                    success = false;
                }
                else
                {
                    // Parsing before saving means a reply that is not well-formed XML raises
                    // XmlException and no file is written; the saved file is the re-serialized
                    // document, not the raw reply.
                    XDocument xDocument = XDocument.Parse(input);                    
                    xDocument.Save(_file);
                }
            }
            catch (XmlException error)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + error.Message;
                success = false;
            }
            catch (Exception error)
            {
                ErrMsg = error.Message;
                success = false;
            }
            return success;
        }

        public bool GetCheck()
        {
            string file = System.IO.Path.GetTempFileName();
            bool result = GetFile(file);
            System.IO.File.Delete(file);
            return result;
        }
    }
}
