/*
 * Fetches three XML feeds over HTTP: a main feed, a stock feed and a sizes feed, each from its own
 * address read from registry settings in the constructor. GetFile, GetStany and GetRozmiary run
 * the same steps on different addresses: a UTF-8 client, a long timeout, redirects on, a GET, a
 * check of client.Error, then a UTF-8 write after zleZnaki.RemoveInvalidXmlChars. Each returns a
 * bool and leaves the text of its last failure in ErrMsg. All three share that field, so a caller
 * should read it straight after the call that failed.
 */
using System;
using System.Text;
using System.IO;

namespace ixraLio.objekty.online.Gorteks
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only within its own
    /// assembly.
    /// </summary>
    class online
    {
        #region ErrMsg
        /// <summary>
        /// Shared by all three downloads and never cleared on success, so it can still hold the
        /// message from an earlier failed call.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }
        #endregion
        private string link = string.Empty;
        private string link_stan = string.Empty;
        private string link_rozmiary = string.Empty;
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GorteksLink", true, Conn);
            link_stan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GorteksLinkMaly", true, Conn);
            link_rozmiary = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GorteksLinkRozmiary", true, Conn);
        }
        public bool GetFile(string _fileOut)
        {
            bool ret = true;

            webserwis client = null;

            try
            {
                client = new webserwis();
                client.Kodowanie = Encoding.GetEncoding("UTF-8");
                client.TimeOut = 600000;
                client.Redirect = true;
                string webData = client.GET(link);
                // An Error text means the GET failed. Nothing is then written, and _fileOut is
                // left as it was.
                if (client.Error != string.Empty)
                {
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    // Written as UTF-8 whatever encoding the feed declares; the client has already
                    // decoded the reply as UTF-8.
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(webData), Encoding.UTF8);
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                client = null;
            }
            return ret;
        }
        public bool GetStany(string _fileOut)
        {
            bool ret = true;

            webserwis client = null;

            try
            {
                client = new webserwis();
                client.Kodowanie = Encoding.GetEncoding("UTF-8");
                client.TimeOut = 600000;
                client.Redirect = true;
                // Same steps as GetFile, pointed at the stock address.
                string webData = client.GET(link_stan);
                if (client.Error != string.Empty)
                {
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(webData), Encoding.UTF8);
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                client = null;
            }
            return ret;
        }
        public bool GetRozmiary(string _fileOut)
        {
            bool ret = true;

            webserwis client = null;

            try
            {
                client = new webserwis();
                client.Kodowanie = Encoding.GetEncoding("UTF-8");
                client.TimeOut = 600000;
                client.Redirect = true;
                // Same steps again, pointed at the sizes address.
                string webData = client.GET(link_rozmiary);
                if (client.Error != string.Empty)
                {
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(webData), Encoding.UTF8);
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            finally
            {
                client = null;
            }
            return ret;
        }
        public bool GetCheck()
        {
            string tempPath = Path.GetTempFileName();
            // Only the main feed is checked; the stock and sizes URLs are not tested.
            try
            {
                return GetFile(tempPath);
            }
            finally
            {
                // An IOException on delete is ignored, so a cleanup error does not replace the
                // result of the check.
                try { File.Delete(tempPath); }
                catch (IOException) { }
            }
        }
    }
}
