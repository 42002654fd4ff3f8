/*
 * Fetches Rekman data using credentials loaded once in the constructor: the price list comes over
 * HTTP and the stock file over FTP, each written to a path the caller gives. Every public method
 * reports failure by returning false and setting ErrMsg, catching exceptions instead of throwing
 * them. ErrMsg is assigned only on failure, so it keeps an earlier message after a later success.
 * GetCheck runs GetTowary against a throwaway temporary file to test the HTTP credentials.
 */
using System;
using System.IO;
using System.Text;
using ixraLio.objekty.online.Rekman;
using System.Xml.Linq;
using System.Xml;
using System.Xml.XPath;
using ixraLio;

namespace ixraLio.objekty.online.Rekman
{
    public class pobierz
    {
        private string login;
        private string pwd;
        private string stan;
        private string loginStany;
        private string pwdStany;
        private bool trybStany;
        private const string hostStany = "ftp.rekman.com.pl";
        public string ErrMsg { get; private set; }
        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LRekman", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PRekman", true, Conn);
            stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SRekman", true, Conn);

            loginStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LStanyRekman", true, Conn);
            pwdStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PStanyRekman", true, Conn);
            // Passive mode is on only when the stored value is exactly "True"; any other text,
            // including "true", turns it off.
            trybStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybRekman", true, Conn) == "True" ? true : false;
        }

        public bool GetTowary(string _fileOut)
        {
            bool _return = true;
            try
            {
                webserwis _ws = new webserwis();//email sam haslo towary na stanie "TRUE"
                _ws.Kodowanie = Encoding.UTF8;
                _ws.TimeOut = 180000;
                // Login and password are URL-escaped, with null becoming empty, and
                // TylkoNaStanie=TRUE is always sent with them.
                string _response = _ws.GET($"http://api.rekman.com.pl/cennik.php?email={Uri.EscapeDataString(login ?? string.Empty)}&password={Uri.EscapeDataString(pwd ?? string.Empty)}&TylkoNaStanie=TRUE");
                if(string.IsNullOrWhiteSpace(_ws.Error))
                {
                    // The response passes through zleZnaki.XmlString before parsing; text that
                    // still cannot be parsed raises XmlException, which is handled below.
                    XDocument _xdoc_in = XDocument.Parse(zleZnaki.XmlString(_response));
                    // An ERROR element directly under the CENNIK root means the service rejected
                    // the request. Its text becomes ErrMsg, and nothing is written to the output
                    // file.
                    XElement _error = _xdoc_in.Root.XPathSelectElement("/CENNIK/ERROR");
                    if(_error != null)
                    {
                        _return = false;
                        ErrMsg = _error.Value;
                    }
                    else _xdoc_in.Save(_fileOut);
                }
                else
                {
                    ErrMsg = _ws.Error;
                    _return = false;
                }
            }
            catch(XmlException e)
            {
                // XmlException is caught before the general handler so that a malformed response
                // gets its own, more specific message.
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Szczegóły: " + e.Message;
                _return = false;
            }
            catch(Exception e)
            {
                ErrMsg = e.Message;
                _return = false;
            }
            
            return _return;
        }

        public bool GetStanXML(string _fileOut) {
            bool _return = false;
            try
            {
                // The stock credentials are compared only against an empty string before
                // connecting.
                if (loginStany == string.Empty || pwdStany == string.Empty)
                {
                    ErrMsg = "Proszę wypełnić pola Użytkownik i Hasło w Automat->Logowanie.";
                    _return = false;
                }
                else { 
                    ftpconnect _ftp = new ftpconnect();
                    _ftp.UseBinary = true;
                    _ftp.Host = hostStany;
                    _ftp.User = loginStany;
                    _ftp.Password = pwdStany;
                    _ftp.UsePasive = trybStany;
                    // The stock file always comes from the fixed path /XML/Rekman_stany.xml on
                    // hostStany and is transferred in binary mode. Success is judged by
                    // ftpconnect's Error being blank afterwards.
                    _ftp.Download("/XML/Rekman_stany.xml", _fileOut);
                    if(string.IsNullOrWhiteSpace(_ftp.Error))
                        _return = true;
                    else
                    {
                        _return = false;
                        ErrMsg = "Błąd podczas pobierania pliku z serwera ftp. Szczegóły: " + _ftp.Error;
                    }
                }
            }
            catch(Exception e)
            {
                ErrMsg = e.Message;
                _return = false;
            }
            return _return;
        }

        public bool GetCheck()
        {
            string _fileOut = Path.GetTempFileName();
            bool _return = GetTowary(_fileOut);

            File.Delete(_fileOut);

            return _return;
        }
    }
}
