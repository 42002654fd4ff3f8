namespace ixraLio.objekty.online.Downloaders.Ftp
{
    /// <summary>
    /// One way of fetching a feed over an open FTP connection. Returns an empty string on success,
    /// otherwise the reason it failed.
    /// </summary>
    public interface IFtpFileDownloader
    {
        string DownloadFile(ftpconnect ftp, string fileOut);
    }
}
