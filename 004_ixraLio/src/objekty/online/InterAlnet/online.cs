/*
 * Reads the InterAlnet file path from settings and downloads that file over FTP into a local path,
 * with connection details handled by AbstractFtpDownloadWrapper.
 */
using System.Windows.Forms;
using ixraLio.Helpers;
using ixraLio.objekty.online.Downloaders.Ftp;

namespace ixraLio.objekty.online.InterAlnet
{
    class online : AbstractFtpDownloadWrapper
    {                
        private string filePath;

        /// <summary>
        /// Konstruktor nadający początkowe wartości
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) :
            base(_registry_Logowanie, Conn, idUstawienia, "InterAlnetHost", "InterAlnetLogin", "InterAlnetPwd", "InterAlnetMode")
        {
            // Read after the base constructor has run, with the same idUstawienia,
            // _registry_Logowanie and Conn passed to it.
            filePath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InterAlnetFilepath", true, Conn);
        }

        /// <summary>
        /// Metoda pobiera plik z serwera ftp interalnet
        /// </summary>
        public bool GetXml(string fileOut)
        {              
            // The result reports the outcome of the base download.
            return base.DownloadFile(fileOut, new SimpleFtpDownloader(filePath));
        }
    }
}
