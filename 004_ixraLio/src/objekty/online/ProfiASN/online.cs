/*
 * Fetches the newest ProfiASN file over SFTP with Chilkat. The constructor reads host, login,
 * password, mode and port from the settings store. GetDuzyXML and GetCheck first require host,
 * login, password and port to be filled. GetFileProduktySFTP then connects, authenticates, lists
 * the starting directory and downloads the most recently modified regular file, either to the
 * caller's path or to a temporary file that GetCheck deletes. Outcomes are booleans, with the
 * reason kept in errMsg and exposed read-only through ErrMsg.
 */
using Chilkat;
using System;
using System.IO;

namespace ixraLio.objekty.online.ProfiASN
{
    internal class online
    {
        private bool trybFTP = false;

        private string adresFTP = string.Empty;
        private string loginFTP = String.Empty;
        private string hasloFTP = String.Empty;
        private string port = String.Empty;
        /// <summary>
        /// Starts at 21 and is replaced only when the port setting is not blank.
        /// </summary>
        private int portFTP = 21;
        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiASNFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiASNLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiASNHaslo", true, Conn);
            // Only the exact, case-sensitive text True sets the mode; anything else, including
            // true, leaves it false.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiASNTryb", true, Conn).Equals("True") ? true : false;
            port = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiASNPort", true, Conn);
            // TryParse writes 0 into portFTP when the text is not a number, so a setting such as
            // abc gives port 0, while a blank setting keeps 21.
            if (!String.IsNullOrWhiteSpace(port))
                Int32.TryParse(port, out portFTP);
        }

        #region Metody

        public bool GetDuzyXML(string _file)
        {

            // The four checks run in order and stop at the first blank value. With address and
            // login both empty, only the address message is reported.
            if (String.IsNullOrWhiteSpace(adresFTP))
            {
                errMsg = "Nie podano adresu serwera FTP. Uzupełnij dane w Automat --> Logowanie.";
                return false;
            }
            else
            if (String.IsNullOrWhiteSpace(loginFTP))
            {
                errMsg = "Nie podano użytkownika serwera FTP. Uzupełnij dane w Automat --> Logowanie.";
                return false;
            }
            else
            if (String.IsNullOrWhiteSpace(hasloFTP))
            {
                errMsg = "Nie podano hasła na użytkownika serwera FTP. Uzupełnij dane w Automat --> Logowanie.";
                return false;
            }
            else
            if (String.IsNullOrWhiteSpace(port))
            {
                errMsg = "Nie podano portu serwera FTP. Uzupełnij dane w Automat --> Logowanie.";
                return false;
            }

            return GetFileProduktySFTP(_file);
        }

        public bool GetFileProduktySFTP(string _file)
        {
            bool result = false;
            SFtp sftp = null;

            try
            {
                sftp = new SFtp();
                // Connect below reads host and port back from these properties, so they carry the
                // target server.
                sftp.SocksPort = portFTP;
                sftp.SocksHostname = adresFTP;
                sftp.SocksUsername = loginFTP;
                sftp.SocksPassword = hasloFTP;
                sftp.ConnectTimeoutMs = 90;
                sftp.KeepSessionLog = true;
                sftp.ConnectTimeoutMs = 5000;

                // Connect, AuthenticatePw and InitializeSftp run in this order. Each failure
                // returns false with the component's LastErrorText in errMsg.
                if (!sftp.Connect(sftp.SocksHostname, sftp.SocksPort))
                {
                    errMsg = "Błąd połączenia: " + sftp.LastErrorText;
                    return false;
                }

                if (!sftp.AuthenticatePw(loginFTP, hasloFTP))
                {
                    errMsg = "Błąd połączenia z serwerem FTP. Opis: " + sftp.LastErrorText;
                    return false;
                }

                if (!sftp.InitializeSftp())
                {
                    errMsg = "Błąd inicjalizacji SFTP: " + sftp.LastErrorText;
                    return false;
                }

                // Ścieżka do katalogu głównego
                string homeDirPath = sftp.RealPath(".", "realpath");
                // RealPath of "." resolves the directory the session starts in. Only that
                // directory is listed, without descending into subfolders.
                string dirHandle = sftp.OpenDir(homeDirPath);
                Chilkat.SFtpDir dirListing = sftp.ReadDir(dirHandle);

                if (dirListing == null)
                {
                    errMsg = "Błąd pobierania katalogu: " + sftp.LastErrorText;
                    return false;
                }

                Chilkat.SFtpFile latestFile = null;
                long latestTimestamp = 0;

                // Directories are skipped. The first regular file is taken as a start, and a later
                // one replaces it only when its modification ticks are strictly greater. So with
                // times 10:00, 12:00 and 12:00, the first 12:00 entry in listing order wins.
                for (int i = 0; i < dirListing.NumFilesAndDirs; i++)
                {
                    Chilkat.SFtpFile fileObject = dirListing.GetFileObject(i);
                    if (!fileObject.IsDirectory)
                    {
                        long currentTimestamp = fileObject.LastModifiedTime.Ticks;

                        if (latestFile == null || currentTimestamp > latestTimestamp)
                        {
                            latestFile = fileObject;
                            latestTimestamp = currentTimestamp;
                        }
                    }
                }

                // With no regular file in the listing, the method returns false and leaves errMsg
                // as it was.
                if (latestFile != null)
                {
                    // The file name is passed exactly as the listing gives it, without a directory
                    // path.
                    if (!sftp.DownloadFileByName(latestFile.Filename, _file))
                    {
                        errMsg = "Błąd pobierania pliku: " + sftp.LastErrorText;
                        sftp.Disconnect();
                        result = false;
                    }
                    else
                    {
                        sftp.Disconnect();
                        result = true;
                    }
                }
            }
            catch (Exception E)
            {
                // Any exception from the component ends as false, with its message in errMsg.
                result = false;
                errMsg = E.Message;
            }
            finally
            {
                sftp = null;
            }

            return result;
        }

        public bool GetCheck()
        {
            // Runs the same four setting checks as GetDuzyXML, with messages that report the check
            // as failed.
            if (String.IsNullOrWhiteSpace(adresFTP))
            {
                errMsg = "Nie podano adresu serwera FTP. Sprawdzenie zakończyło się niepowodzeniem.";
                return false;
            }
            else
            if (String.IsNullOrWhiteSpace(loginFTP))
            {
                errMsg = "Nie podano użytkownika serwera FTP. Sprawdzenie zakończyło się niepowodzeniem.";
                return false;
            }
            else
            if (String.IsNullOrWhiteSpace(hasloFTP))
            {
                errMsg = "Nie podano hasła na użytkownika serwera FTP. Sprawdzenie zakończyło się niepowodzeniem.";
                return false;
            }
            else
            if (String.IsNullOrWhiteSpace(port))
            {
                errMsg = "Nie podano portu serwera FTP. Sprawdzenie zakończyło się niepowodzeniem.";
                return false;
            }

            var _file = System.IO.Path.GetTempFileName();

            bool ret = GetFileProduktySFTP(_file);

            // The temporary file is removed whatever the result; only the boolean and errMsg
            // remain.
            File.Delete(_file);

            return ret;
        }

        #endregion

    }
}
