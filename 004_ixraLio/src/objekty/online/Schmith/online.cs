/*
 * Fetches two files from one FTP server, named in settings under PlikDuzySchmith and
 * PlikStanySchmith. The host, login, password and passive flag also come from settings. The
 * constructor passes these setting names to AbstractFtpDownloadWrapper and also reads them into
 * its own fields, which are what GetProduktyXLSX and GetStanyCSV use. Each method opens a new
 * Chilkat Ftp2 session, changes to the root directory and downloads one named file to a local
 * path. It returns true only when both the connect and the download succeed.
 */
using Chilkat;
using ixraLio.objekty.online.Downloaders.Ftp;
using System;

namespace ixraLio.objekty.online.Schmith
{
    class online
    : AbstractFtpDownloadWrapper
    {
        public string ErrMsg { get; private set; }
        string _getFileDuzy = String.Empty;
        string _hostSchmith = String.Empty;
        string _loginSchmith = String.Empty;
        string _passwdSchmith = String.Empty;

        Boolean _passiveMode = false;

        string _getFileStany = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        : base(_registry_Logowanie, Conn, idUstawienia, "HostSchmith", "LoginSchmith", "PwdSchmith", "PasywnySchmith")
        {
            _getFileDuzy = rejestry.GetRejestry(idUstawienia,_registry_Logowanie,"PlikDuzySchmith", true, Conn);
            _hostSchmith = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostSchmith", true, Conn);
            _loginSchmith = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginSchmith", true, Conn);
            _passwdSchmith = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdSchmith", true, Conn);
            // Passive mode is on only when the stored text is exactly "True"; "true", "1" or an
            // empty value all give active mode.
            _passiveMode = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PasywnySchmith", true, Conn) == "True" ? true : false;
            _getFileStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikStanySchmith", true, Conn);
        }

        public bool GetProduktyXLSX(string fileOut)
        {
           Ftp2 ftp = new Ftp2();

            ftp.Hostname = _hostSchmith;
            ftp.Username = _loginSchmith;
            ftp.Password = _passwdSchmith;       

            ftp.Passive = _passiveMode;

            
            if (ftp.Connect())
            {
                // Moving to the root first means a file name without a leading slash is looked up
                // from the root. The result of this call is not checked.
                ftp.ChangeRemoteDir("/");
                if (ftp.GetFile(_getFileDuzy, fileOut)) //"fileOut" to nazwa i scieżka lokalnego pliku 
                {
                 
                    return true;
                }
               
            }
            // A failed connect and a failed download both end here with false. This method does
            // not set ErrMsg, so callers get no reason for the failure.
            return false;
        }
        /// <summary>
        /// Same steps as GetProduktyXLSX, but fetches the file named by the stock setting.
        /// </summary>
        public bool GetStanyCSV(string fileOut) {
            Ftp2 ftp = new Ftp2();

            ftp.Hostname = _hostSchmith;
            ftp.Username = _loginSchmith;
            ftp.Password = _passwdSchmith;
            ftp.Passive = _passiveMode;


            if (ftp.Connect())
            {
                ftp.ChangeRemoteDir("/");
                if (ftp.GetFile(_getFileStany, fileOut)) //"fileOut" to nazwa i scieżka lokalnego pliku 
                {

                    return true;
                }
            }
            return false;
        }

        
    }

}
