/*
 * Downloads one XML feed from an address read from a per-setting registry value and saves it to
 * disk as UTF-8, reporting the outcome through a bool and ErrMsg.
 */
namespace ixraLio.objekty.online.EPosciele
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
        }
        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EPoscieleLink", true, Conn);
        }
        public bool GetFileXML(string _fileOut)
        {
            bool result = false;
            webserwis client = new webserwis();
            client.Kodowanie = System.Text.Encoding.UTF8;
            try
            {
                // Any exception from the GET or the write lands in the catch. client.Error is not
                // read here, so if GET returns without throwing, its text is written whatever it
                // holds.
                string webData = client.GET(link);
                System.IO.File.WriteAllText(_fileOut, webData, client.Kodowanie);
                result = true;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                client = null;
            }
            return result;
        }
        public bool GetCheck()
        {
            // The check does a full download into a temp file and deletes it afterwards; its
            // result is the one GetFileXML returns.
            string tempPath = System.IO.Path.GetTempFileName();
            bool ret = GetFileXML(tempPath);
            System.IO.File.Delete(tempPath);
            return ret;
        }
    }
}
