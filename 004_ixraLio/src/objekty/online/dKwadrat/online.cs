/*
 * Downloads an XML document over HTTP using a login and password from settings, parses it straight
 * from the response stream, and saves it. GetCheck runs the same download into a temp file and
 * deletes it.
 */
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.dKwadrat
{
    public class online
    {

        #region Właściwości

        public string ErrMsg { get; private set; }
        private string link;
        private string login;
        private string haslo;

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "dKwadratLink", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "dKwadratLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "dKwadratHaslo", true, Conn);
        }

        public bool GetFile(string _fileOut) 
        {
            bool result = true;
            try
            {
                WebRequest request = WebRequest.Create(link);
                // The credentials are attached to the request before GetResponse, so they go with
                // the single request made here.
                request.Credentials = new NetworkCredential(login, haslo);
                using (WebResponse response = request.GetResponse())
                {
                    using(Stream str = response.GetResponseStream())
                    {
                        // The XML is parsed directly from the stream, so nothing is written unless
                        // the whole body parses. The using blocks close the response even when
                        // parsing throws.
                        var xDoc = XDocument.Load(str);
                        xDoc.Save(_fileOut);
                    }
                }
            }
            catch (WebException ex)
            {
                // Errors are grouped by kind: transport failures (WebException, including HTTP
                // error statuses raised by GetResponse), malformed XML, and anything else each get
                // their own prefix or none.
                ErrMsg = "Błąd podczas pobierania pliku. Szczegóły: " + ex.Message;
                result = false;
            }
            catch (XmlException ex)
            {
                ErrMsg = "Odpowiedź serera nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                result = false;
            }
            catch (System.Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }

        public bool GetCheck() {
            var _temp = Path.GetTempFileName();
            bool result = GetFile(_temp);
            File.Delete(_temp);
            return result;
        }

        #endregion

    }
}
