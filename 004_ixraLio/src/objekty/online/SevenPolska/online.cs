/*
 * Downloads the SevenPolska XML feed as UTF-8 text through the inherited SimpleXmlDownloader,
 * using a link from the settings registry. The check downloads into a temp file and then deletes
 * it.
 */
using System.IO;
using System.Text;
using ixraLio.objekty.online.Downloaders.Http;

namespace ixraLio.objekty.online.SevenPolska
{
    public class online : SimpleXmlDownloader
    {
        private string fileUrl = string.Empty;
        public online(
         string _registry_Logowanie
        , string app
        , string Conn
        , string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SevenPolskaLink", true, Conn);
        }

        public bool GetDuzyXML(string fileOut)
        {
            return DownloadTextFile(fileUrl, fileOut, Encoding.UTF8);
        }
        public override bool GetCheck()
        {
            string _temp = Path.GetTempFileName();
            bool result = GetDuzyXML(_temp);
            // The temp file already exists from GetTempFileName, so it is deleted whatever the
            // download did.
            File.Delete(_temp);
            return result;
        }
    }
}
