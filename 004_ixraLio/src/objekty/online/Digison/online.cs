/*
 * Downloads one file over FTP through the shared base class. The constructor gives the base the
 * four setting names for host, login, password and mode, and reads the remote path itself. GetXml
 * passes that path to the base download.
 */
using ixraLio.objekty.online.Downloaders.Ftp;
using System.Data.Linq;

namespace ixraLio.objekty.online.Digison
{
    class online : AbstractFtpDownloadWrapper
    {
        #region Właściwości
        private string filePath;
        #endregion
        #region Konstruktor Publiczny
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
                    : base(  _registry_Logowanie, Conn, idUstawienia, "DigisonHost", "DigisonLogin", "DigisonPwd", "DigisonMode")
        {
            filePath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DigisonFilepath", true, Conn);
        }
        #endregion
        #region Funkcje Publiczne
        public bool GetXml(string fileOut)
        {
            return DownloadFile(fileOut, new SimpleFtpDownloader(filePath));
        }
        #endregion
    }
}
