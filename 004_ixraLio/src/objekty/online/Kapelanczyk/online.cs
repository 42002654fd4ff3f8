/*
 * Downloads a text file from the address in the KapelanczykUrl setting through the inherited
 * DownloadTextFile, using UTF-8. GetCheck tests the download by writing to a temp file and
 * deleting it afterwards.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.Kapelanczyk
{
    public class online : SimpleXmlDownloader
    {
        private string fileUrl;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KapelanczykUrl", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            return DownloadTextFile(fileUrl, fileOut, Encoding.UTF8);
        }

        public override bool GetCheck()
        {
            string fileOut = Path.GetTempFileName();
            bool createdKapelanczykTempFile = GetFile(fileOut);
            File.Delete(fileOut);
            return createdKapelanczykTempFile;
        }
    }
}
