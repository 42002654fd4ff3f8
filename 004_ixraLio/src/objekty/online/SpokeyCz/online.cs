/*
 * Downloads an XML document over HTTP from a link that carries its own login and password, parses
 * it and saves it. GetCheck runs the same download into a temp file and deletes it.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Net;

namespace ixraLio.objekty.online.SpokeyCz
{
    public class online
    {
        #region Właściwości

        public string ErrMsg { get; private set; }
        private string link = string.Empty;

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SpokeyCzLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            var result = true;
            try
            {
                // The regex takes the shortest text from "//" through a ":" and up to the next
                // "@". For "//ab:cd@", the split gives "//ab" and "cd@", which are trimmed below
                // to login "ab" and password "cd". With no match, Value is empty and the split
                // yields one part; a password containing ":" yields more than two parts. Both
                // cases take the error branch.
                var credentials = Regex.Match(link, @"\/\/.+?:.+?@").Value.Split(':');
                if (credentials.Length == 2)
                {
                    var web = new webserwis
                    {
                        Kodowanie = System.Text.Encoding.UTF8,
                        Auth = new NetworkCredential(credentials[0].TrimStart('/'), credentials[1].TrimEnd('@'))
                    };

                    // The full link, credentials included, is still the address requested; the
                    // credentials are also sent through Auth.
                    var xml = web.GET(link);

                    if (web.Error != string.Empty)
                    {
                        ErrMsg = web.Error;
                        result = false;
                    }
                    else
                        XDocument.Parse(xml).Save(_file);
                }
                else
                {
                    result = false;
                    ErrMsg = "Adres pliku nie zawiera loginu i hasła lub jest w innym formacie niż oczekiwano.";
                }
            }
            catch (XmlException ex)
            {
                result = false;
                ErrMsg = "Uzyskana odpowiedź nie jest zgodna z formatem xml. " + ex.Message;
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
            var result = GetFile(_file);
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion
    }
}
