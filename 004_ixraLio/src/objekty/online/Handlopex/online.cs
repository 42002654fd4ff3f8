/*
 * Downloads the product file over FTP. The constructor passes the setting names for host, login,
 * password and passive mode to the base class, and GetProdukty fetches the path stored under
 * PlikHandlopex into fileOut.
 */
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.Handlopex {
    internal class online : AbstractFtpDownloadWrapper {
        string getFile = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            : base(_registry_Logowanie, Conn, idUstawienia, "HostHandlopex", "LoginHandlopex", "PwdHandlopex", "PasywnyHandlopex") {

            getFile = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikHandlopex", true, Conn);
        }
        public bool GetProdukty(string fileOut) {
            return this.DownloadFile(fileOut, new SimpleFtpDownloader(getFile));
        }
    }
}
