/*
 * Downloads the Makanu feed from the MakanuLink address as UTF-8 text and saves it as XML to a
 * given path, reporting failure through a false result and ErrMsg. GetCheck runs the same download
 * into a temporary file and deletes it afterwards.
 */
using System;
using System.Text;
using System.IO;
using ixraLio.objekty.online;

namespace ixraLio.objekty.online.Makanu
{
    public class online
    {
        public string ErrMsg { get; private set; }

        private string link = string.Empty;


        public online(string _registry_Logowanie,
            string app,
            string Conn,
            string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MakanuLink", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool ok = true;

            try
            {
                webserwis webServ = new webserwis() { Kodowanie = System.Text.Encoding.UTF8 };
                string response = webServ.GET(link);
                // A non-blank Error from the webserwis counts as failure; in that case no output
                // file is written.
                if (!string.IsNullOrWhiteSpace(webServ.Error))
                {
                    ErrMsg = webServ.Error;
                    ok = false;
                }
                else
                    System.Xml.Linq.XDocument.Parse(response).Save(_fileOut);
            }
            catch (System.Xml.XmlException xE)
            {
                ErrMsg = "Odpowiedź serwera nie jest zgodna z formatem xml. Opis: " + xE.Message;
                ok = false;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ok = false;
            }

            return ok;

        }

        public bool GetCheck()
        {
            string tmpFile = Path.GetTempFileName();
            bool check = GetFile(tmpFile);
            File.Delete(tmpFile);

            return check;
        }
    }
}
