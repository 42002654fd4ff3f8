/*
 * Downloads the AGD Galicja feed file over FTP. The constructor reads host, login, password,
 * passive-mode flag and remote path from stored settings into fields. GetFile uses these fields to
 * fetch the remote file into a local path, and GetCheck runs the same download against a throwaway
 * temp file. These methods return false instead of throwing and leave the reason in ErrMsg.
 */
using System;
using System.IO;
using Chilkat;
using PhoneNumbers;

namespace ixraLio.objekty.online.AGDGalicja
{
    class online
    {
        // <summary>
        // Metoda zwraca informacje o błędzie
        // </summary>
        private string errMsg = string.Empty;
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
        }
        
        string adresFTP = string.Empty;
        string loginFTP = string.Empty;
        string hasloFTP = string.Empty;
        bool trybFTP = false;
        string sciezkaFTP = string.Empty;

        public online(string _registry_Logowanie,string app, string Conn,string idUstawienia)
        {
            //Dane logowania przechowywane są w rejestrach
            adresFTP = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "AGDGalicjaFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "AGDGalicjaLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "AGDGalicjaHaslo", true, Conn);
            // Only the exact string "True" turns passive mode on; "true", "False" or an empty
            // value all give active mode.
            trybFTP = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "AGDGalicjaTryb", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "AGDGalicjaSciezka", true, Conn);
        }

        /// <summary>
        /// Metoda zwraca plik zapisany na dysku bądź z błędem
        /// </summary>
        public bool GetFile(string _file)
        {
            bool state = true;
            ftpconnect _ftp;
            try
            {
                // A new connection is built on every call, with binary transfer and port 21 fixed
                // whatever the settings hold.
                _ftp = new ftpconnect();               
                _ftp.UseBinary = true;
                _ftp.Port = 21;
                _ftp.Host = adresFTP;
                _ftp.User = loginFTP;
                _ftp.Password = hasloFTP;
                _ftp.UsePasive = trybFTP;                
                _ftp.Download(sciezkaFTP, _file);
                // A non-empty Error counts as failure even when Download returned normally. ErrMsg
                // is written only on failure, so read it only after a false result.
                if (_ftp.Error != String.Empty)
                {
                    state = false;
                    errMsg = _ftp.Error;
                }
            }
            catch (Exception ex)
            {
                state = false;
                errMsg = ex.Message;
            }
            finally
            {
                _ftp = null;
            }
            return state;
        }

        public bool GetCheck() 
        {
            // Path.GetTempFileName already creates an empty file, so it is removed in finally
            // whatever the download result. An IOException on delete is swallowed so it cannot
            // replace that result.
            string tmpFile = Path.GetTempFileName();
            try
            {
                return GetFile(tmpFile);
            }
            finally
            {
                try { File.Delete(tmpFile); }
                catch (IOException) { }
            }
        }
    }
}
