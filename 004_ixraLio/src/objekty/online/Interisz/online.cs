/*
 * Downloads a text document over HTTP with basic credentials read from settings and writes it to a
 * file. GetFile hands the login and password to webserwis as a NetworkCredential and reads the
 * response as UTF-8. GetCheck runs the same download into a temp file and deletes it.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ixraLio.objekty.online.Interisz
{
    public class online
    {
        #region Właściwości
        
        public string ErrMsg { get; private set; }

        private string link = string.Empty;
        private string login = string.Empty;
        private string haslo = string.Empty;

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InteriszLink", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InteriszLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InteriszHaslo", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool result = true;
            webserwis f;
            try
            {
                f = new webserwis();
                f.Kodowanie = Encoding.UTF8;
                f.Auth = new NetworkCredential(login, haslo);
                string xml = f.GET(link);
                // Only the exact empty string counts as success here; any error text is passed on
                // unchanged in ErrMsg.
                if (f.Error != string.Empty)
                {
                    ErrMsg = f.Error;
                    result = false;
                }
                else
                {
                    // The response is written as received, not parsed, so a non-XML body still
                    // counts as success. Writing with Encoding.UTF8 puts a byte-order mark at the
                    // start of the file.
                    File.WriteAllText(_fileOut, xml, f.Kodowanie);
                }
                
            }
            catch (Exception SQLex)
            {
                ErrMsg = SQLex.Message;
                result = false;
            }
            finally
            {
                f = null;
            }
            return result;
        }

        public bool GetCheck()
        {
            var _tmp = Path.GetTempFileName();
            var _result = GetFile(_tmp);
            File.Delete(_tmp);
            return _result;
        }
        #endregion
    }
}
