/*
 * Downloads an XML feed over HTTP and saves it in the encoding that its own XML declaration names.
 * The feed is fetched twice: first as UTF-8 to read the declaration, then again with that encoding
 * so the saved text decodes correctly.
 */
namespace ixraLio.objekty.online.FotoTip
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
        private string link_stan = string.Empty;
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FotoTipLink", true, Conn);
        }
        public bool GetFile(string _fileOut)
        {
            bool ret = true;

            webserwis client = null;

            try
            {
                client = new webserwis();
                client.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                client.TimeOut = 600000;
                client.Redirect = true;
                string webData = client.GET(link);
                // Parsing happens before client.Error is checked. A body that is not XML therefore
                // throws here and is reported through the catch with the parser's message rather
                // than with client.Error.
                var x = System.Xml.Linq.XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(webData));

                if (client.Error != string.Empty)
                {
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    webData = string.Empty;

                    // A document without a declaration, or without an encoding in it, is read as
                    // UTF-8.
                    string enc = (x.Declaration != null && !string.IsNullOrEmpty(x.Declaration.Encoding)) ? x.Declaration.Encoding : "UTF-8";
                    // For example, a declaration naming ISO-8859-2 makes the second GET decode
                    // with that code page and the file be written in it too. A name that
                    // Encoding.GetEncoding does not know throws and ends in the catch.
                    client.Kodowanie = System.Text.Encoding.GetEncoding(enc);
                    webData = client.GET(link);
                    System.IO.File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(webData), System.Text.Encoding.GetEncoding(enc));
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
            // Downloads into a temp file to test the link; an IOException while deleting the file
            // is ignored.
            string tempPath = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tempPath);
            }
            finally
            {
                try { System.IO.File.Delete(tempPath); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
