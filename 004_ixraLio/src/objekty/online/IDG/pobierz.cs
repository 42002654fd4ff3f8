/*
 * Downloads a file from a registry-configured address straight to disk with System.Net.WebClient,
 * keeping the bytes as sent with no re-encoding. The result is reported as a bool plus ErrMsg.
 */
namespace ixraLio.objekty.online.IDG
{
    public class pobierz
    {
        #region ErrMsg
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        #endregion
        private string link = string.Empty;
        private string errMsg = string.Empty;

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkIDG", true, Conn);
        }
        public bool GetCheck()
        {
            // A full download into a temp file, deleted afterwards, serves as the connection test.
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
        public bool GetFile(string _fileOut)
        {
            bool ret = false;
            try
            {
                System.Net.WebClient myWebClient = new System.Net.WebClient();
                // DownloadFile throws on HTTP errors such as a 404, so those failures reach the
                // catch and ret stays false.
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
    }
}
