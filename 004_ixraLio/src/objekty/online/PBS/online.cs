/*
 * Fetches one file from an FTP server over TLS. The constructor reads the host, login, password,
 * passive-mode flag and remote path through rejestry.GetRejestry. GetProduktyXML connects,
 * downloads that remote path to a local file and reports failure through its return value plus
 * ErrMsg. GetCheck runs the same download into a temporary file.
 */
using ixraLio.objekty.online.Primavera;
using System;
using System.Xml.Serialization;
using System.IO;

namespace ixraLio.objekty.online.PBS
{
    class online
    {
        private bool trybFTP = false;
        public string ErrMsg
        {
            get { return errMsg; }
        }

        string adresFTP = String.Empty;
        string loginFTP = String.Empty;
        string hasloFTP = String.Empty;
        string sciezkaFTP = String.Empty;
        string errMsg = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "HostPBS", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "LoginPBS", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PwdPBS", true, Conn);
            // Only the exact text True turns on passive mode; true, 1 or an empty value all leave
            // active mode.
            trybFTP = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PasywnyPBS", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PlikPBS", true, Conn);
        }

        public bool GetProduktyXML(string _file)
        {
            bool success = false;
            Chilkat.Ftp2 ftp = null;
            try
            {
                ftp = new Chilkat.Ftp2();

                // Uses the fixed control port 21. AuthTls makes the client switch the control
                // connection to TLS before logging in, and both timeouts are 90 seconds.
                ftp.Port = 21;
                ftp.Hostname = adresFTP;
                ftp.Username = loginFTP;
                ftp.Password = hasloFTP;
                ftp.Passive = trybFTP;
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.AuthTls = true;
                ftp.LargeFileMeasures = true;
                ftp.KeepSessionLog = true;
              
                success = ftp.Connect();

                if (success)
                {
                    // Starting at the root makes a relative sciezkaFTP resolve from / rather than
                    // from the login's home directory.
                    ftp.ChangeRemoteDir("/");

                    if (ftp.GetFile(sciezkaFTP, _file))
                    {
                        return true;
                    }
                    else
                    {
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
                // An exception yields false with only the exception's message; unlike the other
                // failure paths, no client error text is added.
                success = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }
            return success;
        }

        /// <summary>
        /// The check performs a full download into a temporary file, so it takes as long as a real
        /// fetch, and that file is deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            string tmpfile = System.IO.Path.GetTempFileName();
            try
            {
                return GetProduktyXML(tmpfile);
            }
            finally
            {
                // Only an IOException from the delete is swallowed, so a locked temporary file
                // does not turn a finished check into an exception.
                try { File.Delete(tmpfile); }
                catch (IOException) { }
            }
        }
    }
}
