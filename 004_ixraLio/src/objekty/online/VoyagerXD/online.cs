/*
 * Configures the inherited FTP download wrapper with the host, login, password and mode setting
 * keys, and reads a remote folder from settings. The static GetZdjecie opens its own ftpconnect
 * session, in binary mode, from the same keys and downloads one named image from that folder.
 */
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.VoyagerXD
{
    public class online : AbstractFtpDownloadWrapper
    {
        private string filePath;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            : base(_registry_Logowanie, Conn, idUstawienia, "VoyagerXDHost", "VoyagerXDLogin", "VoyagerXDPwd", "VoyagerXDMode")
        {
            filePath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerXDPath", true, Conn);
        }

        public static bool GetZdjecie(string imgName, string _fileOut, string _registry_Logowanie, string Conn, string idUstawienia)
        {
            var host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerXDHost", true, Conn);
            var user = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerXDLogin", true, Conn);
            var pass = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerXDPwd", true, Conn);
            // Passive mode is on only for the exact text True.
            var usePassive = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerXDMode", true, Conn) == "True";
            var tmpPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerXDPath", true, Conn);
            // A blank folder setting falls back to the root. The join below always inserts a
            // slash, so for a.jpg the folder / gives //a.jpg, /img gives /img/a.jpg, and /img/
            // gives /img//a.jpg.
            if (string.IsNullOrWhiteSpace(tmpPath))
            {
                tmpPath = "/";
            }
            var result = false;
            var ftp = new ftpconnect
            {
                UseBinary = true,
                Host = host,
                User = user,
                Password = pass,
                UsePasive = usePassive
            };

            try
            {
                ftp.Download(string.Format("{0}/{1}", tmpPath, imgName), _fileOut);
                // Success needs both no exception and an Error equal to string.Empty.
                result = (ftp.Error == string.Empty);
            }
            catch
            {
                result = false;
            }
            return result;
        }

    }
}
