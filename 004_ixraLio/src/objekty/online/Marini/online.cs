/*
 * Downloads the Marini XML from a link kept in settings, checks that it parses as XML and saves it
 * to a given path; GetCheck runs the same download into a temporary file and deletes it
 * afterwards.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ixraLio.Helpers;
using System.IO;
using ixraLio.objekty.online.Downloaders.Http;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Marini
{
    class online
    {
        public string ErrMsg { get; private set; }

        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MariniLink", true, Conn);
        }

        /// <summary>
        /// Metoda do pobierania pliku xml postaci danych od dostawcy
        /// </summary>
        /// <param name="_fileOut">Plik wyjściowy</param>
        public bool GetFile(string _fileOut)
        {
            bool b = true;

            try
            {
                // Używamy klasy wrappera
                webserwis web = new webserwis();
                web.Kodowanie = System.Text.Encoding.UTF8;

                // A failed request is reported through web.Error rather than an exception, so it
                // is checked before the body is used.
                string temp = web.GET(link);

                // Obsługujemy wszelakie możliwe (mam nadzieję) błędy

                if (!String.IsNullOrWhiteSpace(web.Error))
                {
                    ErrMsg = web.Error;
                    b = false;
                }
                else
                {
                    // Usuwam potencjalny błąd serwera - mogą strony nie być kodowane w UTF-8
                    XDocument doc = System.Xml.Linq.XDocument.Parse(temp);

                    // Because the text is parsed first, a body that is not well-formed XML throws
                    // XmlException and _fileOut is left unwritten.
                    doc.Save(_fileOut);
                }
            }
            catch (System.Xml.XmlException e)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + e.Message;
                b = false;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                b = false;
            }

            return b;
        }


        public bool GetCheck()
        {
           // GetTempFileName creates an empty file; it is removed after the download whether
           // GetFile succeeded or not.
           string temp = Path.GetTempFileName();
           bool result = GetFile(temp);
           File.Delete(temp);
           return result;
        }
    }
}
