/*
 * Downloads an XML document over HTTP from a URL read from settings, parses it and saves it.
 * GetCheck runs the same download into a temp file and deletes it.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Romanetka
{
    public class online 
    {
        #region Właściwości 
        
        public string ErrMsg { get; private set; }
        private string url = string.Empty;

        #endregion

        #region Funkcje Publiczne
        
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RomanetkaUrl", true, Conn);
        }

        public bool GetFile(string _file) 
        {
            bool result = true;
            try
            {
                var web = new webserwis();
                var xml = web.GET(url);
                // Failure is decided by the response body, not by web.Error. A null, empty or
                // whitespace body copies whatever Error holds into ErrMsg. A non-empty body is
                // parsed even if Error is set, and a body that is not XML goes to the XmlException
                // handler.
                if (string.IsNullOrWhiteSpace(xml))
                {
                    ErrMsg = web.Error;
                    result = false;
                }
                else
                {
                    XDocument.Parse(xml).Save(_file);
                }
            }
            catch (XmlException ex)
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
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetFile(_file);
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion

    }
}
