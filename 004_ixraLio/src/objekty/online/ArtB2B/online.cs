/*
 * Fetches a file from the URL stored in the registry under ArtB2BUrl, using the inherited stream
 * downloader.
 */
using ixraLio.objekty.online.Downloaders.HttpStream;

namespace ixraLio.objekty.online.ArtB2B
{
    public class online : SimpleStreamDownloader
    {
        private string fileUrl;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArtB2BUrl", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            return DownloadFile(fileUrl, fileOut);
        }

        /// <summary>
        /// Checks reachability by downloading into a fresh temp file, deleting it, and returning
        /// only whether the download succeeded.
        /// </summary>
        public override bool GetCheck()
        {
            var tmp = System.IO.Path.GetTempFileName();
            var status = GetFile(tmp);
            System.IO.File.Delete(tmp);
            return status;
        }
    }
}
