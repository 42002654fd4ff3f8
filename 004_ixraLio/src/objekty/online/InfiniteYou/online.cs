/*
 * Downloads an XML feed as UTF-8, decodes HTML entities in the whole text, passes it through
 * zleZnaki.XmlString and saves it as UTF-8. ErrMsg is cleared on success.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.InfiniteYou
{
    public class online
    {
        #region ErrMsg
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

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InfiniteYouLink", true, Conn);
        }
        public bool GetFile(string _file)
        {
            bool ret = true;
            webserwis client = null;
            try
            {
                client = new webserwis();
                client.Kodowanie = Encoding.UTF8;
                // HtmlDecode turns entities into raw characters, for example &amp; into &, so the
                // text is passed through XmlString before being written.
                string webData = System.Web.HttpUtility.HtmlDecode(client.GET(link));
                // The GET has already run and its text has been decoded. If client.Error is not
                // empty, nothing is written and the error text is kept.
                if (client.Error != string.Empty)
                {
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    File.WriteAllText(_file, zleZnaki.XmlString(webData), Encoding.UTF8);
                    // Cleared here so that a message from an earlier failed call does not linger
                    // after a success.
                    errMsg = string.Empty;
                    ret = true;
                }
            }
            catch (Exception ex)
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
            // Tests the link by downloading into a temp file that is deleted afterwards; an
            // IOException on delete is ignored.
            string tempPath = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tempPath);
            }
            finally
            {
                try { File.Delete(tempPath); }
                catch (IOException) { }
            }
        }
    }
}
