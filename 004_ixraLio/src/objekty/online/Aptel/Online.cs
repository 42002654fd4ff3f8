/*
 * Fetches a dated product file from an FTP server with the settings read in the constructor, and
 * reports failures through ErrMsg instead of exceptions. GetCheck reuses GetFile only for its
 * result.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Aptel
{
    public class online
    {
        public string ErrMsg { get { return errMsg; } }
        bool trybFTP = false;
        string adresFTP = string.Empty;
        string loginFTP = string.Empty;
        string hasloFTP = string.Empty;
        string sciezkaFTP = string.Empty;
        string errMsg = string.Empty;
      

        /// <summary>
        /// Reads the server address, the login, the password, the passive flag and the remote file
        /// suffix from rejestry.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AptelFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AptelLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AptelHaslo", true, Conn);
            // Passive mode is on only when the setting is exactly "True"; any other text,
            // including "true", turns it off.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AptelTryb", true, Conn).Equals("True") ? true : false;
            sciezkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AptelSciezka", true, Conn);
        }

        public bool GetFile(string _file)
        {
            bool ret = true;
            ftpconnect con = null;
            try
            {
                con = new ftpconnect();
                con.UseBinary = true;
                con.Port = 21;
                con.Host = adresFTP;
                con.User = loginFTP;
                con.Password = hasloFTP;
                con.UsePasive = trybFTP;
                var date = DateTime.Now;
                // The remote path is the root, the local date as yyyy_MM_dd, an underscore and the
                // AptelSciezka value. For example, "cennik.xml" gives "/yyyy_MM_dd_cennik.xml"
                // with today's date filled in, so each day asks for a different file.
                con.Download(string.Format("/{0}_{1}", date.ToString("yyyy_MM_dd"), sciezkaFTP), _file);
                // ftpconnect reports failures through Error, and any non-empty text there marks
                // the download as failed.
                if (con.Error != string.Empty)
                {
                    ret = false;
                    errMsg = con.Error;
                }
            }
            catch (Exception ex)
            {
                ret = false;
                errMsg = ex.Message;
            }
            finally
            {
                con = null;
            }
            return ret;
        }

        public bool GetCheck()
        {
            // The check downloads into a new temporary file, which is deleted afterwards.
            string _file = Path.GetTempFileName();
            try
            {
                return GetFile(_file);
            }
            finally
            {
                // A failure to delete the temporary file is ignored, so the download result is
                // still returned.
                try { File.Delete(_file); }
                catch (IOException) { }
            }
        }
    }
}
