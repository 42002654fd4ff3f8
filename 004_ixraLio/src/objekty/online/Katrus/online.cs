/*
 * Reads a feed address from a registry setting and downloads it as UTF-8 text through the
 * inherited DownloadTextFile. GetCheck overrides the base check with a download into a temp file
 * that is then deleted.
 */
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.Katrus
{
    public class online : Downloaders.Http.SimpleXmlDownloader
    {
        private string fileUrl = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KatrusXML", true, Conn);
        }

        public bool GetFileXML(string fileOut)
        {
            return DownloadTextFile(fileUrl, fileOut, Encoding.UTF8);
        }

        public override bool GetCheck()
        {
            string tempPath = Path.GetTempFileName();
            bool ret = GetFileXML(tempPath);
            File.Delete(tempPath);
            return ret;
        }
    }
}
