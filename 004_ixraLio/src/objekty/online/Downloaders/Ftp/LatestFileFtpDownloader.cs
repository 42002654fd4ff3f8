/*
 * Lists one server folder over the open FTP connection, picks the most recently modified entry
 * that is not a directory, and downloads it to the local path. It returns an empty string on
 * success, otherwise the failure text.
 */
using System.Linq;

namespace ixraLio.objekty.online.Downloaders.Ftp
{
    /// <summary>
    /// Fetches the newest file (by its time on the server) of one folder.
    /// </summary>
    public class LatestFileFtpDownloader : IFtpFileDownloader
    {
        private readonly string directoryPath;

        public LatestFileFtpDownloader(string directoryPath)
        {
            this.directoryPath = directoryPath;
        }

        public string DownloadFile(ftpconnect ftp, string fileOut)
        {
            // A trailing slash is cut so that the path joined below has a single separator, e.g.
            // "in/" plus "a.xml" gives "in/a.xml".
            string directory = (directoryPath ?? string.Empty).TrimEnd('/');
            var items = ftp.ListFiles(directory, string.Empty);
            if (items == null)
                return string.IsNullOrWhiteSpace(ftp.Error) ? "Nie udało się odczytać katalogu " + directory : ftp.Error;

            var latest = items.Where(i => !i.IsDirectory).OrderByDescending(i => i.Modified).FirstOrDefault();
            if (latest == null)
                return "Brak plików w katalogu " + directory;

            ftp.Download(string.Format("{0}/{1}", directory, latest.Name), fileOut);
            return ftp.Error;
        }
    }
}
