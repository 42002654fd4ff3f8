/*
 * Downloads a fixed stock XML file from a fixed FTP host. The login, password and passive-mode
 * flag come from registry settings. GetXML refuses to connect when either credential is empty and
 * reports that through ErrMsg. GetCheck runs the download into a temporary file.
 */
namespace ixraLio.objekty.online.HurtPol
{
    public class online
    {
        #region Strony Pobierania
        private bool trybStany;
        private const string hostStany = "ftp.hurtpol.pl";
        private string loginStany = string.Empty;
        private string pwdStany = string.Empty;
        #endregion
        #region ErrMsg
        private string errMsg = string.Empty;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        #endregion
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            loginStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginHurtPol", true, Conn);
            pwdStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdHurtPol", true, Conn);
            // Passive mode is on only when the stored text equals True exactly, because ==
            // compares case-sensitively.
            trybStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrybHurtPol", true, Conn) == "True" ? true : false;
        }
        public bool GetXML(string _fileOut)
        {
            bool ret = false;

            try
            {
                // Checked before any connection is made, so missing credentials cost no network
                // call. The fixed message asks the user to fill in the user and password fields.
                if (loginStany == string.Empty || pwdStany == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik i Hasło w Automat->Logowanie.";
                    ret = false;
                }
                else
                {
                    var ftp = new ftpconnect();
                    ftp.UseBinary = true;
                    ftp.Host = hostStany;
                    ftp.User = loginStany;
                    ftp.Password = pwdStany;
                    ftp.UsePasive = trybStany;

                    // The remote path is fixed at the server root and does not come from settings.
                    string fileName = @"/stanHurtpol.xml";
                    // ret is set as soon as Download returns without throwing. ftp.Error is not
                    // read here, so a failure counts only when it is thrown.
                    ftp.Download(fileName, _fileOut);
                    ret = true;

                    if (ret)
                    {
                        errMsg = string.Empty;
                    }
                    else
                    {
                        errMsg = "Nie znaleziono pliku.";
                    }
                }
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                ret = false;
            }
            return ret;
        }
        public bool GetCheck()
        {
            string tempPath = System.IO.Path.GetTempFileName();
            try
            {
                return GetXML(tempPath);
            }
            finally
            {
                try { System.IO.File.Delete(tempPath); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
