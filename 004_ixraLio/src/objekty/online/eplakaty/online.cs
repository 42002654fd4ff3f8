/*
 * Downloads one feed through webserwis with its default settings and writes the text to a file,
 * unless the client reports an error.
 */
namespace ixraLio.objekty.online.eplakaty
{
    public class online
    {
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
        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EplakatyLink", true, Conn);
        }
        public bool GetFileXML(string _fileOut)
        {
            bool ret = true;

            // No encoding, timeout or redirect settings are applied here, so whatever defaults
            // webserwis has are used.
            webserwis client = new webserwis();

            try
            {
                string webData = client.GET(link);
                // IsNullOrEmpty also treats a null Error as no error. The early return skips the
                // write, leaving _fileOut as it was.
                if (!string.IsNullOrEmpty(client.Error))
                {
                    errMsg = client.Error;
                    return false;
                }
                // Written with the default UTF-8 encoding of File.WriteAllText, once client.Error
                // is checked.
                System.IO.File.WriteAllText(_fileOut, webData);
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            return ret;
        }
        public bool GetCheck()
        {
            // Checks the link by downloading into a temp file, which is deleted afterwards with
            // any IOException ignored.
            string tempPath = System.IO.Path.GetTempFileName();
            try
            {
                return GetFileXML(tempPath);
            }
            finally
            {
                try { System.IO.File.Delete(tempPath); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
