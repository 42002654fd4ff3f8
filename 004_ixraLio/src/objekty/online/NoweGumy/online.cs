/*
 * Fetches one XML feed from a link held in stored settings and saves it to a local file. Unlike
 * the UTF-8 loaders, it reads and writes in the windows-1250 code page. GetCheck runs the same
 * download into a temporary file and then deletes it. Errors are reported through ErrMsg and a
 * false result.
 */
using System;
using System.Text;
using HtmlAgilityPack;
using System.IO;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.NoweGumy
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get { return errMsg; } }

        private string link = string.Empty;

        public online(string _registry_Logowanie
            , string app
            , string Conn
            , string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NoweGumyLink", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            Boolean result = true;
            webserwis _webserwis = null;
            try
            {
                // Only the encoding is set here. Timeout and redirect handling are left at
                // whatever webserwis uses by default.
                _webserwis = new webserwis()
                    {
                        Kodowanie = System.Text.Encoding.GetEncoding("windows-1250")
                    };
                
                String xml = _webserwis.GET(link);
                // An empty Error string signals success. Otherwise the message goes to ErrMsg, and
                // nothing is written.
                if (_webserwis.Error != String.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    // The file keeps the windows-1250 code page used for decoding, so readers must
                    // open it with that encoding. Characters outside that code page are replaced
                    // on writing.
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(xml), _webserwis.Kodowanie);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                _webserwis = null;
            }
            return result;
        }

        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            Boolean result = GetFile(temp);
            File.Delete(temp);
            return result;
        }
    }
}
