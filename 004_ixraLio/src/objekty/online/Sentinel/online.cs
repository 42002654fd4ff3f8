/*
 * Downloads three XML feeds (main, stock and sizes) from links in stored settings and writes each
 * to a local file. The text first passes through zleZnaki.RemoveInvalidXmlChars and is then
 * written as UTF-8. GetFile, GetStany and GetRozmiary differ only in the link they request and
 * share the same errMsg, so after several calls it holds the latest failure. GetCheck downloads
 * the main feed into a temporary file that is deleted afterwards.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Sentinel
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            set { errMsg = value; }
            get { return errMsg; }
        }

        private string link = string.Empty;
        private string link_stan = string.Empty;
        private string link_rozmiary = string.Empty;
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SentinelLink", true, Conn);
            // link_stan comes from a separate setting and is the link used by GetStany.
            link_stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SentinelLinkMaly", true, Conn);
            link_rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SentinelLinkRozmiary", true, Conn);
        }

        public bool GetFile(string _fileOut)
        {
            Boolean result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                // 600000 ms allows ten minutes per request, with redirects followed.
                _webserwis.TimeOut = 600000;
                _webserwis.Redirect = true;
                String xml = _webserwis.GET(link);
                // An empty Error string signals success. Any other text becomes errMsg, and no
                // file is written.
                if (_webserwis.Error != String.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
                    // The text is written in UTF-8, matching the encoding set as Kodowanie for
                    // reading the response.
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

        public bool GetStany(string _fileOut)
        {
            Boolean result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                _webserwis.TimeOut = 600000;
                _webserwis.Redirect = true;
                // Same steps as GetFile, applied to link_stan.
                String xml = _webserwis.GET(link_stan);
                if (_webserwis.Error != String.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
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

        public bool GetRozmiary(string _fileOut)
        {
            Boolean result = true;
            webserwis _webserwis = null;
            try
            {
                _webserwis = new webserwis();
                _webserwis.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                _webserwis.TimeOut = 600000;
                _webserwis.Redirect = true;
                // Same steps as GetFile, applied to link_rozmiary.
                String xml = _webserwis.GET(link_rozmiary);
                if (_webserwis.Error != String.Empty)
                {
                    errMsg = _webserwis.Error;
                    result = false;
                }
                else
                {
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
        /// Tests the connection by downloading the main feed to a temporary file, which is then
        /// deleted.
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
                // An IOException from deleting the temporary file is ignored so it cannot replace
                // the result already returned.
                try { File.Delete(temp); }
                catch (IOException) { }
            }
        }
    }
}
