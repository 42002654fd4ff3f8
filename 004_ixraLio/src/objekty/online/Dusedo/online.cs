/*
 * Downloads a file over HTTP from a link read from stored settings at construction, handing the
 * transfer to the inherited downloader. GetCheck probes that link by downloading into a temp file
 * and deleting it.
 */
using System.IO;

namespace ixraLio.objekty.online.Dusedo
{
    class online : Downloaders.HttpStream.SimpleStreamDownloader
    {
        string fileUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // pobranie rejestru
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DusedoLink", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            return base.DownloadFile(fileUrl,fileOut);
        }

        public override bool GetCheck()
        {
            string fileTemp = Path.GetTempFileName();
            bool result = GetFile(fileTemp);
            File.Delete(fileTemp);
            return result;
        }
    }
}
