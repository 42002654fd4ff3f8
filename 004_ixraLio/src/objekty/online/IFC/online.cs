/*
 * Downloads a feed from a registry-configured address, decoding it as windows-1250. The text is
 * written back in the same code page.
 */
namespace ixraLio.objekty.online.IFC
{
    public class online
    {
        #region ErrMsg
        public string ErrMsg { get; private set; }
        #endregion

        private string link = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkIFC", true, Conn);
        }

        public bool GetCheck()
        {
            string tempPath = System.IO.Path.GetTempFileName();
            // GetFile catches every exception itself, so the temp file is deleted after either
            // outcome.
            bool ret = GetFile(tempPath);
            System.IO.File.Delete(tempPath);
            return ret;
        }

        public bool GetFile(string _fileOut)
        {
            bool ret = true;

            try
            {
                var webCl = new webserwis()
                {
                    Kodowanie = System.Text.Encoding.GetEncoding("windows-1250"),
                };

                string webData = webCl.GET(link);
                // Success is judged by the text, not by webCl.Error. A blank or whitespace-only
                // reply fails, and webCl.Error is copied into ErrMsg.
                if (!string.IsNullOrWhiteSpace(webData))
                    System.IO.File.WriteAllText(_fileOut, webData, webCl.Kodowanie);
                else
                {
                    ret = false;
                    ErrMsg = webCl.Error;
                }
            }
            catch (System.Exception ex)
            {
                ErrMsg = ex.Message;
                ret = false;
            }
            return ret;
        }
    }
}
