/*
 * Downloads one file from an FTP server. The host, login, password, passive mode and remote path
 * are all read from per-setting registry values when the object is built. GetFile reports success
 * as a bool and leaves the reason for a failure in ErrMsg. GetCheck runs a download into a
 * temporary file to test the settings.
 */
using System;

namespace ixraLio.objekty.online.EuroTrade
{
    public class online
    {
        #region ErrMsg
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        #endregion  

        private bool trybFTP;

        private string adresFTP = string.Empty;
        private string loginFTP = string.Empty;
        private string hasloFTP = string.Empty;
        private string sciezkaFTP = string.Empty;

        private string errMsg = string.Empty;

        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EuroTradeFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EuroTradeLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EuroTradeHaslo", true, Conn);
            // Passive mode is on only when the stored value is exactly the text True. Any other
            // text, including true in lower case, gives active mode, because Equals is
            // case-sensitive.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EuroTradeTryb", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EuroTradeSciezka", true, Conn);
        }

        public bool GetFile(String _file)
        {
            bool ret = true;
            ftpconnect ftp = null;
            try
            {
                ftp = new ftpconnect();
                ftp.UseBinary = true;
                // The port is fixed at 21; the host setting supplies only the address.
                ftp.Port = 21;
                ftp.Host = adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;
                ftp.Download(sciezkaFTP, _file);

                // Errors that ftpconnect reports in ftp.Error rather than throwing are picked up
                // here. Anything thrown goes to the catch below.
                if (ftp.Error != String.Empty)
                {
                    ret = false;
                    errMsg = ftp.Error;
                }
            }
            catch (System.Exception ex)
            {
                ret = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }
            return ret;
        }
        public bool GetCheck()
        {
            // An IOException while deleting the temp file is swallowed, so the download result is
            // what the caller sees.
            string tempPath = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tempPath);
            }
            finally
            {
                try { System.IO.File.Delete(tempPath); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
