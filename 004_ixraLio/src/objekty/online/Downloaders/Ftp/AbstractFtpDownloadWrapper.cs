using System;

namespace ixraLio.objekty.online.Downloaders.Ftp
{
    /// <summary>
    /// Base of the feed readers served over FTP. Host, login, password and passive mode are read
    /// from the settings named by the reader (a null name leaves the value for the reader to set);
    /// passive mode is on when its setting is "True". How the file is fetched is left to an
    /// IFtpFileDownloader.
    /// </summary>
    public abstract class AbstractFtpDownloadWrapper
    {
        protected string host;
        protected string login;
        protected string password;
        protected bool passive;

        public string ErrMsg { get; set; } = string.Empty;

        protected AbstractFtpDownloadWrapper(string _registry_Logowanie, string Conn, string idUstawienia,
            string hostSetting, string loginSetting, string passwordSetting, string modeSetting)
        {
            host = Read(_registry_Logowanie, Conn, idUstawienia, hostSetting);
            login = Read(_registry_Logowanie, Conn, idUstawienia, loginSetting);
            password = Read(_registry_Logowanie, Conn, idUstawienia, passwordSetting);
            passive = Read(_registry_Logowanie, Conn, idUstawienia, modeSetting) == true.ToString();
        }

        private static string Read(string _registry_Logowanie, string Conn, string idUstawienia, string setting)
        {
            return setting == null ? string.Empty : rejestry.GetRejestry(idUstawienia, _registry_Logowanie, setting, true, Conn);
        }

        protected ftpconnect CreateConnection()
        {
            return new ftpconnect { UseBinary = true, Host = host, User = login, Password = password, UsePasive = passive };
        }

        protected bool DownloadFile(string fileOut, IFtpFileDownloader downloader)
        {
            try
            {
                string error = downloader.DownloadFile(CreateConnection(), fileOut);
                if (!string.IsNullOrEmpty(error))
                {
                    ErrMsg = error;
                    return false;
                }

                ErrMsg = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Lists the server's folder to check the connection and the login.
        /// </summary>
        public virtual bool GetCheck()
        {
            try
            {
                ftpconnect ftp = CreateConnection();
                ftp.TestPolaczenia();
                ErrMsg = ftp.Error;
                return string.IsNullOrEmpty(ftp.Error);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
    }
}
