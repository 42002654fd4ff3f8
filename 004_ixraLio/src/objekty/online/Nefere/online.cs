/*
 * Fetches one XML feed from a link held in stored settings and writes it to a local file. The text
 * first passes through zleZnaki.RemoveInvalidXmlChars and is then written as UTF-8. GetCheck runs
 * the same download into a temporary file. The result is true only when the request reported no
 * error and the file was written; otherwise ErrMsg holds the reason.
 */
using System;
using System.Text;
using System.IO;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.Nefere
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
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "NefereLink", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            Boolean result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                // 600000 ms lets the request run for up to ten minutes.
                _webserwis.TimeOut = 600000;
                String xml = _webserwis.GET(link);
                // An empty Error string signals success. Any other text is copied to ErrMsg, and
                // no file is written.
                if (_webserwis.Error != String.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    // The file is written in UTF-8, the same encoding set as Kodowanie for reading
                    // the response.
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(xml), System.Text.Encoding.UTF8);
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

        /// <summary>
        /// The temporary file created by the check is deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            string temp = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(temp);
            }
            finally
            {
                // The temporary file is deleted even when GetFile throws. An IOException from the
                // delete is swallowed so it cannot replace the check's result.
                try { File.Delete(temp); }
                catch (IOException) { }
            }
        }
    }
}
