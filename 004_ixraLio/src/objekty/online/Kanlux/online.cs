/*
 * Downloads one feed over HTTP with a login and password; the address and both credentials are
 * read from registry settings in the constructor. The feed is saved as UTF-8 if the client reports
 * no error.
 */
namespace ixraLio.objekty.online.Kanlux
{
    public class online
    {

        #region Strona Pobierania

        private string link = string.Empty;
        private string login = string.Empty;
        private string haslo = string.Empty;
        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        #endregion

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KanluxLink", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KanluxLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KanluxHaslo", true, Conn);
        }
        public bool GetFile(string _fileOut)
        {
            bool ret = true;
            webserwis client = null;
            try
            {
                client = new webserwis();
                client.Kodowanie = System.Text.Encoding.UTF8;
                // The credentials are handed to webserwis through Auth for this request; how they
                // are sent is up to that class.
                client.Auth = new System.Net.NetworkCredential(login, haslo);
                string webData = client.GET(link);
                if (client.Error != string.Empty)
                {
                    // A GET error leaves the output file unwritten and ErrMsg holding
                    // client.Error. errMsg is not cleared on success.
                    errMsg = client.Error;
                    ret = false;
                }
                else
                {
                    System.IO.File.WriteAllText(_fileOut, webData, client.Kodowanie);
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
            string tempPath = System.IO.Path.GetTempFileName();
            // GetFile catches every exception, so the temp file is deleted after either outcome.
            bool result = GetFile(tempPath);
            System.IO.File.Delete(tempPath);
            return result;
        }
    }
}
