/*
 * Downloads the SIEWERT feed from a link read from the settings registry, using DownloadFile
 * inherited from SimpleStreamDownloader. The connection check downloads into a temp file, deletes
 * it and returns the download result.
 */
using ixraLio.objekty.online.Downloaders.HttpStream;
using System.IO;

namespace ixraLio.objekty.online.SIEWERT
{
    class online : SimpleStreamDownloader
    {
        private string errMsg;
        public string ErrMsg { get { return errMsg; } set { errMsg = value; } }
        private string fileUrl = string.Empty;
        private string login = string.Empty;
        private string pwd = string.Empty;
        public online(
         string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkSIEWERT", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginSIEWERT", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdSIEWERT", true, Conn);
        }

        public bool GetDuzyXML(string fileOut)
        {
            return DownloadFile(fileUrl, fileOut);
        }

        /// <summary>
        /// GetTempFileName creates the file, so it exists to delete even when the download fails.
        /// </summary>
        public override bool GetCheck()
        {
            string _temp = Path.GetTempFileName();
            bool result = GetDuzyXML(_temp);
            File.Delete(_temp);
            return result;
        }
    }
}
