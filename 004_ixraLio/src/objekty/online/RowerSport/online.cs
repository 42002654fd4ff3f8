/*
 * Downloads one configured remote file over FTP. The constructor loads host, login, password,
 * passive flag and remote path from settings through rejestry.GetRejestry. GetFile passes these to
 * ftpconnect and downloads to a local path, and GetCheck runs GetFile against a temporary file
 * only to test the connection. Failures are reported as false with the reason in ErrMsg, which a
 * later success does not clear.
 */
using System;
using System.IO;


namespace ixraLio.objekty.online.RowerSport
{
    class online
    {
        private string adresFTP = String.Empty;
        private string loginFTP = String.Empty;
        private string hasloFTP = String.Empty;
        private string sciezkaFTP = String.Empty;
        private bool trybFTP;

        private string errMsg = String.Empty;
        public string ErrMsg { get { return errMsg; } }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RowerSportFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RowerSportLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RowerSportHaslo", true, Conn);
            // Passive mode is on only when the stored text is exactly "True"; the comparison is
            // case-sensitive, so "true" turns it off.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RowerSportTryb", true, Conn).Equals("True") ? true : false;

            sciezkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RowerSportSciezka", true, Conn);

        }

        public bool GetFile(string _file)
        {
            bool ret = true;
            ftpconnect conn;

            try
            {
                conn = new ftpconnect();
                // Turn on binary transfer
                conn.UseBinary = true;
                // Set the Port number - FTP service typically runs on port 21
                conn.Port = 21;
                // Set the URI of the FTP host
                conn.Host = adresFTP;
                // Set the username
                conn.User = loginFTP;
                // Set the password
                conn.Password = hasloFTP;
                // Use passive mode if configured.
                conn.UsePasive = trybFTP;
                // Now read file(s) from the server
                conn.Download(sciezkaFTP, _file);

                // Any Error value other than the empty string, null included, counts as a failed
                // download.
                if (conn.Error != string.Empty )
                {
                    ret = false;
                    errMsg = conn.Error;
                }
            }
            catch(Exception ex)
            {
                ret = false;
                errMsg = ex.Message;
            }
            finally
            {
                conn = null;
            }

            return ret;
        }

        public bool GetCheck()
        {
            string importPlik_Temp = System.IO.Path.GetTempFileName();

            bool result = GetFile(importPlik_Temp);

            // GetFile catches every exception, so the temporary file is deleted on both outcomes.
            File.Delete(importPlik_Temp);

            return result;
        }

        
    }
}
