/*
 * Downloads files over FTP using connection settings that the constructor reads once through
 * rejestry.GetRejestry under Hasta-prefixed keys. GetFileFirst fetches the configured path and
 * GetFile fetches a path given by the caller. GetCheck runs GetFileFirst into a throwaway temp
 * file. Each call builds a fresh ftpconnect from the same stored fields. A failure returns false
 * and leaves its reason in ErrMsg, which a later success does not clear.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Hasta
{
    class online
    {
        string adresFTP = string.Empty;
        string loginFTP = string.Empty;
        string hasloFTP = string.Empty;
        bool trybFTP;
        string sciezkaFTP = string.Empty;
        string errMsg = string.Empty;
        public string ErrMsg { get { return errMsg; } }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HastaFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HastaRondoPlusLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HastaHaslo", true, Conn);
            // Passive mode is on only when the stored value is exactly "True". Because
            // String.Equals compares ordinally, "true", "TRUE" or any other text gives false.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HastaTryb", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HastaSciezka", true, Conn);
        }

        public bool GetFileFirst(string _file)
        {
            bool ret = true;
            ftpconnect ftp = null;
            try
            {
                ftp = new ftpconnect();
                ftp.UseBinary = true;
                // Port 21 and binary mode are set in code and do not come from the stored
                // settings.
                ftp.Port = 21;
                ftp.Host = adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;

                ftp.Download(sciezkaFTP, _file);
                // A reported ftp.Error and a thrown exception both end as false with errMsg set,
                // so ErrMsg is meaningful only after a false return.
                if (ftp.Error != string.Empty)
                {
                    ret = false;
                    errMsg = ftp.Error;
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

        public bool GetFile(string _file, string sciezka)
        {
            bool ret = true;
            ftpconnect ftp = null;
            try
            {
                ftp = new ftpconnect();
                ftp.UseBinary = true;
                ftp.Port = 21;
                ftp.Host = adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;

                // Same steps as GetFileFirst, except that the first argument to Download is
                // sciezka instead of the stored sciezkaFTP.
                ftp.Download(sciezka, _file);
                if (ftp.Error != string.Empty)
                {
                    ret = false;
                    errMsg = ftp.Error;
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
        /// <summary>
        /// Tests the connection by downloading the configured file to a new temp file. The temp
        /// file is deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName already creates an empty file, and that file is passed to
            // GetFileFirst as the download target.
            string plikSzablonu = System.IO.Path.GetTempFileName();
            try
            {
                return GetFileFirst(plikSzablonu);
            }
            finally
            {
                // Only IOException is swallowed here, so a delete failing for that reason cannot
                // replace the download result. Other exceptions from File.Delete still propagate.
                try { File.Delete(plikSzablonu); }
                catch (IOException) { }
            }
        }
    }
}
