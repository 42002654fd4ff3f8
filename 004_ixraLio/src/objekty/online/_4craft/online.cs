/*
 * Downloads one XML feed with System.Net.WebClient straight to a file, sending a user-agent header
 * taken from webserwisy.UserAgent. The bytes are saved as received.
 */
namespace ixraLio.objekty.online._4craft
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
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "4craftXML", true, Conn);
        }
        public bool GetFileXML(string _fileOut)
        {
            bool ret = false;

            // The user-agent header is set on the same WebClient that performs the download, so
            // the server sees it on that request.
            var myWebClient = new System.Net.WebClient() { Headers = { { "user-agent", webserwisy.UserAgent } } };
            try
            {
                // HTTP errors make DownloadFile throw, so ret becomes true only after the whole
                // file is written.
                myWebClient.DownloadFile(link, _fileOut);
                ret = true;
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
            string tempPath = System.IO.Path.GetTempFileName();
            // The check downloads the whole feed and then deletes the temporary file.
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
