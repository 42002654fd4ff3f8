/*
 * Fetches a product file over FTP. The base class receives the registry key names for host, login,
 * password and passive mode, and GetProdukty passes the file named by the PlikBajka setting to
 * DownloadFile.
 */
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.Bajka
{
    public class online : AbstractFtpDownloadWrapper
    {
        private string app;
        private string sklep;
        private string getFile = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            : base(_registry_Logowanie, Conn, idUstawienia,
        "HostBajka", "LoginBajka", "PwdBajka", "PasywnyBajka")
        {
            this.app = app;
            sklep = idUstawienia;
            getFile = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikBajka", true, Conn);
        }

        public bool GetProdukty(string fileOut)
        {
            return DownloadFile(fileOut, new SimpleFtpDownloader(getFile));
        }
    }
}
