/*
 * Downloads two XML documents over HTTP from links read from settings: a category list and a price
 * list. GetKategorie and GetCeny both go through GetFile, which reads the response as UTF-8 via
 * webserwis, parses it and saves it. GetCheck tests availability by downloading only the category
 * list into a temp file and then deleting it. ErrMsg is written only on failure.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Lupoline
{
    public class online
    {
        #region Właściwości

        private string linkKategorie;
        private string linkCeny;

        #endregion Właściwości
        #region Właściwości Publiczne

        public string ErrMsg { get; private set; }

        #endregion Właściwości Publiczne
        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            linkKategorie = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LupolineKategorie", true, Conn);
            linkCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LupolineCeny", true, Conn);
        }
        private bool GetFile(string _file, string url)
        {
            bool result = true;
            try
            {
                var web = new webserwis();
                web.Kodowanie = System.Text.Encoding.UTF8;
                var xml = web.GET(url);
                // A null, empty or whitespace Error means success; anything else goes into ErrMsg,
                // and nothing is written.
                if (string.IsNullOrWhiteSpace(web.Error))
                {
                    // Parsing before saving keeps a non-XML response out of the file; the
                    // XmlException handler then reports it with a fixed prefix and the parser's
                    // text.
                    XDocument.Parse(xml).Save(_file);
                }
                else
                {
                    result = false;
                    ErrMsg = web.Error;
                }
            }
            catch (XmlException ex)
            {
                ErrMsg = "Odpowiedź serwra nie jest zgodna z formatem xml. Szczegóły: " + ex.Message;
                result = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                result = false;

            }
            return result;
        }

        public bool GetKategorie(string _file)
        {
            return GetFile(_file, linkKategorie);
        }

        public bool GetCeny(string _file)
        {
            return GetFile(_file, linkCeny);
        }

        public bool GetCheck()
        {
            var _file = System.IO.Path.GetTempFileName();
            bool result = GetKategorie(_file);
            System.IO.File.Delete(_file);
            return result;
        }

        #endregion Funkcje Publiczne
    }
}
