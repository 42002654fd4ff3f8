/*
 * Downloads one file from an FTP server whose address, login, password, passive flag and remote
 * path are read from stored settings once, in the constructor. GetFile copies that remote file to
 * a given local path and reports success as a bool, keeping the failure text for ErrMsg. GetCheck
 * runs the same download into a temp file and discards it, so it only tests whether the download
 * works.
 */
using System;

namespace ixraLio.objekty.online.DRO
{
    public class online
    {
        /// <summary>
        /// Written only on failure, so after a later successful call it still holds the text of the
        /// earlier failure.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }


        string adresFTP = string.Empty;
        string loginFTP = string.Empty;
        string hasloFTP = string.Empty;
        string sciezkaFTP = string.Empty;
        bool trybFTP;

        string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // pobranie rejestru
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DROFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DROLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DROHaslo", true, Conn);
            // Passive mode is on only when the stored text is exactly "True"; "true", "1" or an
            // empty value all give false.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DROTryb", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DROSciezka", true, Conn);
        }

        public bool GetFile(string _file)
        {
            // Starts as success and is cleared either by a non-empty Error text from the FTP
            // helper or by an exception.
            bool result = true;
            ftpconnect ftp = null;

            try
            {
                ftp = new ftpconnect();
                ftp.UseBinary = true;
                ftp.Port = 21;
                ftp.Host = adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;
                ftp.TimeOut = 0;

                ftp.Download(sciezkaFTP, _file);
                // The FTP helper can report a failed transfer through its Error text without
                // throwing, so a non-empty string counts as a failed download.
                if (ftp.Error != string.Empty)
                {
                    result = false;
                    this.errMsg = ftp.Error;
                }
            }
            catch (Exception e)
            {
                result = false;
                this.errMsg = e.Message;
                return result;
            }
            finally
            {
                ftp = null;
            }

            return result;
        }

        public bool GetCheck()
        {
            // GetTempFileName creates the file on disk, so the delete below removes it whatever
            // GetFile returns.
            string fileTemp = System.IO.Path.GetTempFileName();
            bool result = GetFile(fileTemp);
            System.IO.File.Delete(fileTemp);
            return result;
        }
    }
}
