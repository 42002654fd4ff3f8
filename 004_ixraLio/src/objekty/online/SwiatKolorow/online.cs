/*
 * Downloads the SwiatKolorow feed from a link in the settings registry through webserwis with
 * UTF-8 decoding, and saves the text unchanged as UTF-8. ErrMsg holds the last failure and is
 * cleared by a successful download. The check reuses the download with a temp file.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using ixraLio.TranformtionHelper;

namespace ixraLio.objekty.online.SwiatKolorow
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        private string link = string.Empty;
        public online(
         string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SwiatKolorowLink", true, Conn);
        }
        public bool GetFile(string _file)
        {
            bool result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis
                {
                    Kodowanie = Encoding.UTF8
                };

                string service = _webserwis.GET(link);
                // webserwis reports failures in Error rather than by throwing, so this is checked
                // before anything is written.
                if (_webserwis.Error != string.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    // No invalid-character cleanup is done here, so the file holds exactly the
                    // decoded text.
                    File.WriteAllText(_file, service, Encoding.UTF8);
                    errMsg = string.Empty;
                    result = true;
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
        /// The check downloads the whole feed into a temp file that is then deleted.
        /// </summary>
        public bool GetCheck()
        {
            string _temp = Path.GetTempFileName();
            try
            {
                return GetFile(_temp);
            }
            finally
            {
                // Ignoring IOException keeps a failed delete from replacing the download result.
                try { File.Delete(_temp); }
                catch (IOException) { }
            }
        }

    }

}
