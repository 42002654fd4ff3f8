/*
 * Fetches the feed with WebRequest, using a link, login and password that the constructor reads
 * through rejestry.GetRejestry. GetFile parses the response as XML and saves it, so only
 * well-formed XML reaches disk; any failure becomes a false result with a message in ErrMsg.
 * GetCheck runs the same download into a temporary file and removes it afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Iks24
{
    public class online
    {
        string link = string.Empty;
        string login = string.Empty;
        string haslo = string.Empty;

        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Iks24Link", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Iks24Login", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "Iks24Haslo", true, Conn);
        }

        private bool GetFile(string _file, string link)
        {
            // Despite its name, this holds the success flag: it stays true unless a catch below
            // sets it false.
            bool _error = true;

            try
            {
                WebRequest _request = WebRequest.Create(link);
                // The credentials are attached to the request; for HTTP the framework sends them
                // when the server answers with an authentication challenge.
                _request.Credentials = new NetworkCredential(login, haslo);

                using (WebResponse _response = _request.GetResponse())
                    using (Stream _xmlStream = _response.GetResponseStream())
                        XDocument.Load(_xmlStream).Save(_file);
            }
            catch (WebException webExp)
            {
                // WebException covers connection failures and non-success HTTP status codes; it is
                // caught before the generic handler so that its message gets its own prefix.
                ErrMsg = "Błąd podczas pobierania pliku. Szczegóły: " + webExp.Message;
                _error = false;
            }
            catch (XmlException xmlExpr)
            {
                ErrMsg = "Odpowiedź serera nie jest zgodna z formatem xml. Szczegóły: " + xmlExpr.Message;
                _error = false;
            }
            catch (Exception exp)
            {
                ErrMsg = exp.Message;
                _error = false;
            }

            // ErrMsg is written only on failure, so after a success it still holds any earlier
            // message.
            return _error;
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, link);
        }

        public bool GetCheck()
        {
            string _file = Path.GetTempFileName();
            bool _res = GetDuzyXML(_file);
            File.Delete(_file);
            return _res;
        }
    }
}
