/*
 * Downloads a catalogue file over FTP through the inherited AbstractFtpDownloadWrapper, which the
 * constructor configures with the host, login, password and mode setting keys. The remote file
 * path comes from a separate key. The static GetImg builds its own ftpconnect session, in binary
 * mode, from the same four keys and fetches whatever remote path it is given.
 */
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.Arti
{
    public class online : AbstractFtpDownloadWrapper
    {
        string sciezkaPliku;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            : base(_registry_Logowanie, Conn, idUstawienia, "HostArti", "LoginArti", "PwdArti", "TrybArti")
        {
            sciezkaPliku = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikArti", true, Conn);
        }

        public bool GetXml(string fileOut)
        {
            // The stored remote path is handed to SimpleFtpDownloader as read, and the base class
            // performs the transfer to fileOut.
            return base.DownloadFile(fileOut, new SimpleFtpDownloader(sciezkaPliku));
        }

        public static bool GetImg(string filePath, string fileOut, string _registry_Logowanie, string Conn, string idUstawienia)
        {
            var host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostArti", true, Conn);
            var user = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginArti", true, Conn);
            var pass = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdArti", true, Conn);
            // Passive mode is on only when the stored value is exactly the text True; any other
            // value, including lower-case true, selects active mode.
            var usePassive = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybArti", true, Conn) == "True";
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
                ftp.Download(filePath, fileOut);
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
