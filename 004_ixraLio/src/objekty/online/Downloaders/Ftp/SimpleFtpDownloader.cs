/*
 * Downloads one fixed server path over the open FTP connection into the local file, and refuses a
 * blank path before any transfer.
 */
namespace ixraLio.objekty.online.Downloaders.Ftp
{
    /// <summary>
    /// Fetches one file by its path on the server.
    /// </summary>
    public class SimpleFtpDownloader : IFtpFileDownloader
    {
        private readonly string filePath;

        public SimpleFtpDownloader(string filePath)
        {
            this.filePath = filePath;
        }

        public string DownloadFile(ftpconnect ftp, string fileOut)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                return "Ścieżka do pliku na serwerze nie jest uzupełniona.";

            ftp.Download(filePath, fileOut);
            // The connection's error text is the result, so an empty string means success.
            return ftp.Error;
        }
    }
}
