/*
 * Fetches two Silver feeds, the offer and the stock file, from links in the settings registry.
 * Each download goes through webserwis with UTF-8 decoding and the same timeout value, strips
 * characters not allowed in XML and writes the text as UTF-8. A failure, reported either through
 * webserwis Error text or as an exception, ends in ErrMsg and false.
 */
using System;
using System.Text;

namespace ixraLio.objekty.online.Silver
{
    public class online
    {
        /// <summary>
        /// Only set on failure and never cleared, so it may still hold a message from an earlier
        /// call.
        /// </summary>
        private string errMsg;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        private string link = string.Empty;
        private string link_stany = string.Empty;
        public online(
         string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia
        )
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SilverAGLink", true, Conn);
            link_stany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SilverAGStany", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            bool result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                _webserwis.TimeOut = 600000;
                string service = _webserwis.GET(link);
                if (_webserwis.Error != string.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    // The text is cleaned before writing, so the saved file can differ from the
                    // server response wherever invalid XML characters were removed.
                    System.IO.File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(service), Encoding.UTF8);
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
        /// Same steps as GetFile, but for the stock link.
        /// </summary>
        public bool GetFileStany(string _fileOut)
        {
            bool result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = Encoding.GetEncoding("UTF-8");
                _webserwis.TimeOut = 600000;
                string service = _webserwis.GET(link_stany);
                if (_webserwis.Error != string.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    //Jeżeli dostawca posiada errory nazw znaków, skorzystaj z tego
                    System.IO.File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(service), Encoding.UTF8);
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
        /// Only the main offer link is checked, not the stock link, and the temp file is then
        /// deleted.
        /// </summary>
        public bool GetCheck()
        {
            string _temp = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(_temp);
            }
            finally
            {
                // A failed delete is ignored so it cannot replace the download result.
                try { System.IO.File.Delete(_temp); }
                catch (System.IO.IOException) { }
            }
        }

    }

}
