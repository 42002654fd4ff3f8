/*
 * Downloads the GreenPort24 feed from a link read from settings, checks that the reply parses as
 * XML and saves it to a file. GetFile reports failure through its result and ErrMsg instead of
 * throwing, and GetCheck runs it against a temporary file to test the link.
 */
using System;
using System.Text;
using System.Xml.Linq;

namespace ixraLio.objekty.online.GreenPort24
{
    public class online
    {
        /// <summary>
        /// Ostatni komunikat o błędzie
        /// </summary>
        public string ErrMsg { get; private set; }

        /// <summary>
        /// Link do pobrania danych
        /// </summary>
        private string link = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The link is read once here, so a changed setting needs a new instance.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GreenPort24Link", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool returnBool = true;
            try
            {
                webserwis ws = new webserwis();
                ws.Kodowanie = Encoding.UTF8;
                string wynik = ws.GET(this.link);
                if (String.IsNullOrWhiteSpace(ws.Error))
                {
                    // Parsing before saving keeps a non-XML reply off disk; Parse throws
                    // XmlException, which the first catch turns into a format message.
                    XDocument doc = XDocument.Parse(wynik);                       
                    doc.Save(_fileOut);                    
                }
                else
                {
                    this.ErrMsg = ws.Error;
                    returnBool = false;
                }
            }
            catch (System.Xml.XmlException ex)
            {
                this.ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: "+ex.Message;
                returnBool = false;
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                returnBool = false;
            }                

            return returnBool;
        }

        public bool GetCheck()
        {
            string tmpFile = System.IO.Path.GetTempFileName();
            bool returnBool = GetFile(tmpFile);
            // GetFile catches its own exceptions, so this line is reached and the temporary file
            // removed whatever the result.
            System.IO.File.Delete(tmpFile);
                        
            return returnBool;
        }
    }
}
