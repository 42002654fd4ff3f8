/*
 * Downloads the AutoMati file over FTP using settings read once in the constructor: host, login,
 * password, passive mode and remote path. GetFile reports success as a bool and keeps failure text
 * in ErrMsg, which starts empty and is not cleared by a later success. GetCheck tests the
 * connection by downloading into a temp file and then deleting it.
 */
namespace ixraLio.objekty.online.AutoMati
{
    using System;
    using System.IO;

    public class online
    {
        private bool trybFTP;

        private string adresFTP = string.Empty;

        private string loginFTP = string.Empty;

        private string hasloFTP = string.Empty;

        private string sciezkaFTP = string.Empty;

        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AutoMatiFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AutoMatiLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AutoMatiHaslo", true, Conn);
            // Passive mode is on only when the stored value is exactly True. The comparison is
            // case-sensitive, so true or TRUE turns passive mode off.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AutoMatiTryb", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AutoMatiSciezka", true, Conn);
        }

        public string ErrMsg
        {
            get { return errMsg; }
        }


        public bool GetFile(string _file)
        {
            bool czyOK = true;
            ftpconnect ftp = null;
            try
            {
                ftp = new ftpconnect();
                ftp.UseBinary = true; //tryb binarny
                ftp.Port = 21;
                ftp.Host =  adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;

                // Failure can come back through ftp.Error as well as through an exception, so both
                // paths set czyOK to false and record the message.
                ftp.Download( sciezkaFTP, _file);
                if (ftp.Error != string.Empty)
                {
                    czyOK = false;
                    errMsg = ftp.Error;
                }
            }
            catch (Exception ex)
            {
                czyOK = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }
            return czyOK;
        }

        public bool GetCheck()
        {
            var tempFile = Path.GetTempFileName();
            bool ret = this.GetFile(tempFile);
            File.Delete(tempFile);
            return ret;
        }
    }
} 
