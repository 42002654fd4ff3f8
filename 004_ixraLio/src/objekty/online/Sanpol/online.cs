/*
 * Fetches one remote file from a configured FTP server with Chilkat Ftp2. The constructor loads
 * host, login, password, passive flag and remote file path from settings. GetDuzyCSV and GetCheck
 * both refuse to run when that path is blank; otherwise they call GetFileProdukty, which connects,
 * moves to the root directory and downloads to a local path. Every failure returns false and
 * leaves a message in ErrMsg, which success does not clear.
 */
using System;
using Chilkat;
using System.IO;

namespace ixraLio.objekty.online.Sanpol
{
    class online
    {
        private string adresFTP = String.Empty;
        private string loginFTP = String.Empty;
        private string hasloFTP = String.Empty;
        private bool trybFTP;

        private string SanpolPlik = String.Empty;

        private string errMsg = String.Empty;
        public string ErrMsg { get { return errMsg; } }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SanpolFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SanpolLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SanpolHaslo", true, Conn);
            // Passive mode is on only when the stored text is exactly "True", compared
            // case-sensitively.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SanpolTryb", true, Conn).Equals("True") ? true : false;

            SanpolPlik = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SanpolPlik", true, Conn);
        }

        public bool GetDuzyCSV(string _file)
        {
            if (!string.IsNullOrWhiteSpace(SanpolPlik))
                return GetFileProdukty(_file, SanpolPlik);
            else
            {
                errMsg = "Nie podano ścieżki do pliku FTP. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }

        public bool GetFileProdukty(string _file, string _SanpolPlik)
        {

            // Only the catch path reaches the final return; every branch inside try returns
            // directly, with finally still running.
            bool ret = false;
            Ftp2 ftp;
            try
            {

                ftp = new Ftp2();

                ftp.Port = 21;
                ftp.Hostname = adresFTP;
                ftp.Username = loginFTP;
                ftp.Password = hasloFTP;
                ftp.Passive = trybFTP;
                // Both timeouts are in seconds, so a stalled connect or transfer fails after 90
                // seconds.
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.LargeFileMeasures = true;
                ftp.KeepSessionLog = true;

                //  Connect and login to the FTP server.

                if (ftp.Connect())
                {
                    // Starting from the root makes a relative remote path resolve from / rather
                    // than from the login's default directory.
                    ftp.ChangeRemoteDir("/");
                    if (ftp.GetFile(_SanpolPlik, _file))
                        return true;
                    else
                    {
                        // LastErrorText is appended so the Chilkat reason follows the Polish
                        // prefix.
                        errMsg = "Błąd podczas pobierania pliku z serwera FTP. Opis: " + ftp.LastErrorText;

                        return false;
                    }


                }
                else
                {
                    errMsg = "Błąd podczas połączenia do serwera FTP. Opis: " + ftp.LastErrorText;

                    return false;
                }

            }
            catch (Exception ex)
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
            string importPlik_Temp = System.IO.Path.GetTempFileName();

            bool result = false;

            if (!string.IsNullOrWhiteSpace(SanpolPlik))
                result = GetFileProdukty(importPlik_Temp, SanpolPlik);
            else
            {
                errMsg = "Nie podano ściezki do pliku Ceny." + Environment.NewLine + "Metoda sprawdzająca nie powiodła się.";
            }


            // The temporary file is deleted even when the path check fails and no download was
            // tried.
            File.Delete(importPlik_Temp);

            return result;
        }
    }

}
