/*
 * Downloads a UTF-8 text file from a URL read through rejestry.GetRejestry with the inherited
 * DownloadTextFile, and implements the connection check by downloading into a temporary file that
 * is deleted afterwards.
 */
using ixraLio.objekty.online.Downloaders.Http;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.Outletwatch
{
    public class online : SimpleXmlDownloader
    {
        private string fileUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) 
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OutletwachFileUrl", true, Conn);
        }

        public bool GetXml(string fileOut) 
        {
            return DownloadTextFile(fileUrl, fileOut, Encoding.UTF8);
        }

        public override bool GetCheck()
        {
            string tempFile = Path.GetTempFileName(); ;
            bool result = GetXml(tempFile);
            File.Delete(tempFile);
            return result;
        }
    }
}
