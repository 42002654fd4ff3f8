/*
 * Fetches the supplier's stock CSV over FTP, using a host, login, password, passive-mode flag and
 * remote path that the constructor reads from the settings registry. GetFile downloads that remote
 * file to a local path and signals failure by returning false with the reason in ErrMsg. GetCheck
 * uses GetFile as a connection test with a temporary file.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.KokonDesigne  {
    class online {
        Boolean trybFTP = false;
        string errMsg = String.Empty;
        public string ErrMsg { get { return errMsg; } }
        string adresFTP = String.Empty;
        string loginFTP = String.Empty;
        string hasloFTP = String.Empty;
        string sciezkaStanyCSVFTP = String.Empty;

        public string sciezkaCenyXLSX = String.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KokonDesignFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KokonDesignLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KokonDesignHaslo", true, Conn);
            // Passive mode is enabled only when the stored value is exactly True; the comparison
            // is case-sensitive, so true or an empty value leaves it off.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KokonDesignTryb", true, Conn).Equals("True")?true:false;
            sciezkaStanyCSVFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KokonDesignStanyCSV", true, Conn);
            sciezkaCenyXLSX = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KokonDesignCenyXLSX", true, Conn);
        }
        /// <summary>
        /// Connects on fixed port 21 in binary mode. A download error reported through ftp.Error,
        /// or any exception, makes the result false.
        /// </summary>
        public Boolean GetFile(string _file) {
            Boolean success = true;
            ftpconnect ftp;
            try {
                ftp = new ftpconnect();
                ftp.UseBinary = true;
                ftp.Port = 21;
                ftp.Host = adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;
                ftp.Download(sciezkaStanyCSVFTP, _file);
                if (ftp.Error != String.Empty) {
                    success = false;
                    errMsg = ftp.Error;
                }
            }
            catch (Exception e1) {
                success = false;
                errMsg=e1.Message;
            }
            finally { ftp = null; }
            return success;
        }
        /// <summary>
        /// Connection test that downloads the stock file into a new temporary file, which is then
        /// deleted.
        /// </summary>
        public Boolean GetCheck() {
            string WorkFolder = System.IO.Path.GetTempFileName();

            try {
                return GetFile(WorkFolder);
            }
            finally {
                // Deletion failures from I/O errors are ignored so they cannot replace the
                // download result; other exceptions still propagate.
                try { File.Delete(WorkFolder); }
                catch (IOException) { }
            }
        }
    }
}
