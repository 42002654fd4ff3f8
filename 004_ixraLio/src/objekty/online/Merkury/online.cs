/*
 * Fetches Merkury files from an FTP server through the ftpconnect helper. The constructor reads
 * the server address, credentials, passive mode and remote paths from stored settings. GetFile
 * downloads the configured CSV path, GetFileOferta downloads a path given by the caller, and
 * GetCheck runs GetFile into a temporary file as a connectivity test. Each returns a bool and
 * records the last failure in errMsg.
 */
using System;

using Newtonsoft.Json;

using ixraLio;

namespace ixraLio.objekty.online.Merkury
{
    class online
    {
        private Boolean trybFTP = false;

        private string adresFTP = string.Empty;

        private string loginFTP = string.Empty;

        private string hasloFTP = string.Empty;

        private string merkuryOferta01 = string.Empty;

        private string merkuryOferta05 = string.Empty;

        private string sciezkaDuzyCSVFTP = string.Empty;

        /// <summary>
        /// Set only on failure and never reset, so after a success ErrMsg still shows any earlier
        /// error.
        /// </summary>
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
            this.adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkuryFTP", true, Conn);

            this.loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkuryLogin", true, Conn);

            this.hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkuryHaslo", true, Conn);

            // Equals does an ordinal, case-sensitive match, so only the exact text True turns
            // passive mode on; true or TRUE leave it off.
            this.trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkuryTryb", true, Conn).Equals("True") ? true : false;

            this.sciezkaDuzyCSVFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkurySciezkaDuzyCSV", true, Conn);

            this.merkuryOferta01 = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkurySciezkaOferta01", true, Conn);

            this.merkuryOferta05 = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MerkurySciezkaOferta01", true, Conn);

        }

        public Boolean GetFile(string _file)
        {
            Boolean flag = true;

            ftpconnect fTP;
            try
            {
                // Binary transfer on the fixed port 2121; only the host, user, password and
                // passive mode come from settings.
                fTP = new ftpconnect()
                {
                    UseBinary = true,
                    Port = 2121,
                    Host = this.adresFTP,
                    User = this.loginFTP,
                    Password = this.hasloFTP,
                    UsePasive = this.trybFTP
                };

                fTP.Download(this.sciezkaDuzyCSVFTP, _file);
                // Success requires Error to be exactly the empty string. Any other value, null
                // included, marks the call failed and copies Error into errMsg.
                if (fTP.Error != string.Empty)
                {
                    flag = false;
                    this.errMsg = fTP.Error;
                }
            }
            catch (Exception exception)
            {
                flag = false;
                this.errMsg = exception.Message;
            }
            return flag;
        }

        public Boolean GetFileOferta(string _file, string sciezka)
        {
            Boolean flag = true;

            ftpconnect fTP;
            try
            {
                // Same connection settings as in GetFile; only the remote path differs.
                fTP = new ftpconnect()
                {
                    UseBinary = true,
                    Port = 2121,
                    Host = this.adresFTP,
                    User = this.loginFTP,
                    Password = this.hasloFTP,
                    UsePasive = this.trybFTP
                };

                fTP.Download(sciezka, _file);
                if (fTP.Error != string.Empty)
                {
                    flag = false;
                    this.errMsg = fTP.Error;
                }
            }
            catch (Exception exception)
            {
                flag = false;

                this.errMsg = exception.Message;
            }

            return flag;
        }

        /// <summary>
        /// Connectivity test: a real download into a new temp file, which is then deleted.
        /// </summary>
        public Boolean GetCheck()
        {
            string tempPath = System.IO.Path.GetTempFileName();

            try
            {
                return this.GetFile(tempPath);
            }
            finally
            {
                // Only an IOException from the delete is swallowed, and other errors such as
                // UnauthorizedAccessException still propagate. GetFile catches its own exceptions,
                // so its result reaches the caller unless creating or deleting the temp file
                // throws.
                try { System.IO.File.Delete(tempPath); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
