/*
 * Wraps an FTP source whose connection settings come from registry keys. The constructor passes
 * four key names to the base class and reads the remote folder and the expected CSV column count.
 * DonwloadCsv hands those two values to HjcFtpDownloader through DownloadFile. GetImg is a
 * separate static path that builds its own FTP connection from a different set of image keys.
 */
using System;
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.Hjc
{
    public class online : AbstractFtpDownloadWrapper
    {
        private string filesPath;
        private int csvColumnCount;

        public online(string logowanie, string app, string Conn, string idUstawienia) : base(logowanie, Conn, idUstawienia, "HostPlikiHjc", "LoginPlikiHjc", "PwdPlikiHjc", "TrybPlikiHjc")
        {
            this.filesPath = (rejestry.GetRejestry(idUstawienia, logowanie, "PlikiSciezkaHjc", true, Conn));          
            // If the stored value is not a number, TryParse leaves csvColumnCount at 0.
            Int32.TryParse(rejestry.GetRejestry(idUstawienia, logowanie, "HjcKolumny", false, Conn), out csvColumnCount);
        }

        public bool DonwloadCsv(string fileOut)
        {
            return DownloadFile(fileOut, new HjcFtpDownloader(filesPath, csvColumnCount));
        }
        

        /// <summary>
        /// Funkcja pobiera pojedyńczy plik z katalogu obrazków na serwerze FTP. Zwraca informację czy pobieranie powiodło się.
        /// </summary>
        /// <param name="filePath">Nazwa Pliku</param>
        /// <param name="_registry_Logowanie">Login użytkownika</param>
        public static bool GetImg(string filePath, string fileOut, string _registry_Logowanie, String Conn, string idUstawienia)
        {
            string host = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostImgHjc", true, Conn);
            string login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginImgHjc", true, Conn);
            string pass = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdImgHjc", true, Conn);
            // Passive mode is on only when the stored text is exactly "True"; any other value,
            // including "true", gives false.
            bool dataPortConn = ((rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybImgHjc", true, Conn) == "True") ? true : false);
            string imgDirectory = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ImgSciezkaHjc", true, Conn);
            bool errorPrompt = false;
            ftpconnect ft = new ftpconnect { UseBinary = true, Host = host, User = login, Password = pass, UsePasive = dataPortConn };
            try
            {
                ft.Download(imgDirectory + filePath, fileOut);
                // Success means the download raised nothing and left Error as an empty string; any
                // exception also yields false.
                errorPrompt = ft.Error == String.Empty;
            }
            catch
            {
                errorPrompt = false;
            }
            return errorPrompt;
        }
    } 

}
