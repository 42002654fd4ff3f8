/*
 * Downloads the Helukabel XML over FTP. The base AbstractFtpDownloadWrapper receives four
 * Helukabel registry key names, and this class also reads the HelukabelFilePAth setting.
 * DownloadXml passes that path to a LatestFileFtpDownloader and lets the base DownloadFile write
 * to fileOut.
 */
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.Helukabel
{
    public class online : AbstractFtpDownloadWrapper
    {
        private string filePath;

        public online(string logowanie, string app, string Conn, string idUstawienia)
            : base(logowanie, Conn, idUstawienia, "HelukabelHost", "HelukabelLogin", "HelukabelPWD", "HelukabelTryb")
        {
            filePath = rejestry.GetRejestry(idUstawienia, logowanie, "HelukabelFilePAth", true, Conn);
        }

        public bool DownloadXml(string fileOut)
        {
            LatestFileFtpDownloader downloader = new LatestFileFtpDownloader(filePath);
            return DownloadFile(fileOut, downloader);
        }
    }
}
