/*
 * Fetches the Sportech Ceneo feed over HTTP with webserwis, using a URL read from the settings
 * store under SportechUrl, and writes it to a file only after it parses as XML. GetFile returns
 * success as a bool, with the reason in ErrMsg. GetCheck runs it against a temporary file and
 * deletes that file afterwards.
 */
using Chilkat;
using System;
using System.Xml.Linq;

namespace ixraLio.objekty.online.SportechCeneo
{
    class online
    {
        public string ErrMsg { get; private set; }

        string url = string.Empty;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SportechUrl", true, Conn);
        }

        public bool GetFile(string _file)
        {
            bool result = true;

            try
            {
                webserwis ws = new webserwis();

                string xmlString = ws.GET(url);

                // An empty or whitespace-only response counts as failure, and the message is taken
                // from the client's Error.
                if (string.IsNullOrWhiteSpace(xmlString))
                {
                    ErrMsg = ws.Error;
                    result = false;
                }
                else
                {
                    // Parsing before saving keeps malformed responses off disk, and an
                    // XmlException gets its own prefixed message.
                    var document = XDocument.Parse(xmlString);

                    document.Save(_file);
                }
            }
            catch (System.Xml.XmlException ex)
            {
                result = false;
                ErrMsg = "Uzyskana odpowiedź nie jest zgodna z formatem Xml. Opis: " + ex.Message;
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
            string _file = System.IO.Path.GetTempFileName();

            bool result = GetFile(_file);

            System.IO.File.Delete(_file);

            return result;
        }
    }
}
