/*
 * Fetches Voyager images over FTP using connection settings looked up per settings id; the
 * constructor hands the host, login, password and mode keys to the base wrapper, while GetZdjecie
 * reads all five settings itself and reports success as a bool.
 */
using ixraLio.objekty.online.Downloaders.Ftp;
using System;

namespace ixraLio.objekty.online.Voyager
{
    public class online : AbstractFtpDownloadWrapper
    {
        // W konstruktorze ustawiamy zmienne z bazy danych
        // A dalej nie musimy się już bawić zmiennymi
        private string filePath;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
            : base(_registry_Logowanie, Conn, idUstawienia, "VoyagerHost", "VoyagerLogin", "VoyagerPwd", "VoyagerMode")
        {
            this.filePath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerPath", true, Conn);
        }

        // fileOut to ścieżka do pliku wyjściowego
        // tzn:   C:/Windows/Temp/plik.jpg
        public static Boolean GetZdjecie(string imgName, string _fileOut, string _registry_Logowanie, string Conn, string idUstawienia)
        {
            // Despite the names, filePath holds the VoyagerHost value, host the login and user the
            // password, matching how they are assigned below.
            String filePath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerHost", true, Conn);
            String host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerLogin", true, Conn);
            String user = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerPwd", true, Conn);

            // Passive mode is on only for the exact string "True".
            Boolean passive = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerMode", true, Conn) == "True" ? true : false;
            String path = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VoyagerPath", true, Conn);
            if (string.IsNullOrWhiteSpace(path))
                path = "/";

            Boolean ok = false;
            ftpconnect f = new ftpconnect { UseBinary = true, Host = filePath, User = host, Password = user, UsePasive = passive };
            try
            {
                // With path "/photos" and imgName "a.jpg" the remote path is "/photos/a.jpg".
                f.Download(string.Format("{0}/{1}", path, imgName), _fileOut);
                // Success needs an empty Error; any exception also yields false.
                ok = (f.Error == string.Empty);
            }
            catch
            {
                ok = false;
            }
            return ok;
        }
    }
}
