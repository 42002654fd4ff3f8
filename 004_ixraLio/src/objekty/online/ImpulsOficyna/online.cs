/*
 * Downloads an XML offer feed, re-reads it in the encoding named by its own declaration, renames
 * some elements and saves it in that encoding. The first GET, as UTF-8, only serves to parse the
 * declaration; the second GET supplies the text that is written.
 */
namespace ixraLio.objekty.online.ImpulsOficyna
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
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ImpulsOficynaLink", true, Conn);
        }
        public bool GetFile(string _file)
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
                // Parsed after the same cleanup as the saved file, so stray control characters do
                // not fail it; a failed download still fails here, before the error check.
                System.Xml.Linq.XDocument x = System.Xml.Linq.XDocument.Parse(zleZnaki.XmlString(webData));

                if (client.Error != string.Empty)
                {
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    webData = string.Empty;

                    // No declaration, or no encoding attribute, means UTF-8. Otherwise the
                    // declared name is passed to Encoding.GetEncoding, which throws for unknown
                    // names, and the error lands in the catch.
                    string enc = (x.Declaration != null && !string.IsNullOrEmpty(x.Declaration.Encoding)) ? x.Declaration.Encoding : "UTF-8";
                    client.Kodowanie = System.Text.Encoding.GetEncoding(enc);
                    webData = client.GET(link);
                    // Raw text replacement renames the dobreprodukty root to offers and category
                    // to categoryId. This happens before zleZnaki.XmlString and the write, with no
                    // XML parsing.
                    System.IO.File.WriteAllText(_file, zleZnaki.XmlString(webData.Replace("<dobreprodukty>", "<offers>").Replace("</dobreprodukty>", "</offers>").Replace("<category>", "<categoryId>").Replace("</category>", "</categoryId>")), System.Text.Encoding.GetEncoding(enc));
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
            // A full download into a temp file serves as the check; an IOException while deleting
            // the file is ignored.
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
