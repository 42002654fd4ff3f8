/*
 * Downloads Axpol files over SFTP with the Chilkat library: the product data and stock-list XML
 * files from one server profile, and product photos from a second. The constructor reads both
 * profiles (host, login, password, passive flag, port) through rejestry.GetRejestry and unlocks
 * Chilkat once per process. Every download goes through GetFile, which connects, authenticates,
 * initialises the SFTP subsystem and downloads one remote file to a local path, stopping at the
 * first step that fails. Results come back as a bool, with the reason left in ErrMsg.
 */
using System;
using System.Net.Mail;
using System.Net.Security;
using System.Web;
using System.Xml.Serialization;



using ixraLio;
namespace ixraLio.objekty.online.Axpol
{
    public class online
    {
        private bool trybFTP = false;
        private bool trybZdjeciaFTP = false;
        /// <summary>
        /// Static, so the unlock state is shared by every instance in the process; it is set only
        /// after a successful unlock, so a failed attempt is retried by the next constructor.
        /// </summary>
        static bool _unlocked = false;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        private string adresFTP = string.Empty;
        private string loginFTP = string.Empty;
        private string hasloFTP = string.Empty;
        private string portFTP = string.Empty;
        private string adresZdjeciaFTP = string.Empty;
        private string loginZdjeciaFTP = string.Empty;
        private string hasloZdjeciaFTP = string.Empty;
        private string portZdjeciaFTP = string.Empty;

        /// <summary>
        /// Written on each failure path of GetFile but not cleared on success.
        /// </summary>
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostAxpol", true, Conn);
            this.loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginAxpol", true, Conn);
            this.hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdAxpol", true, Conn);
            // Compares against the exact text True, so any other value, lower-case true or an
            // empty string included, gives false.
            this.trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PasywnyAxpol", true, Conn).Equals("True") ? true : false;
            this.portFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortAxpol", true, Conn);
            this.adresZdjeciaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HostZdjeciaAxpol", true, Conn);
            this.loginZdjeciaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginZdjeciaAxpol", true, Conn);
            this.hasloZdjeciaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdZdjeciaAxpol", true, Conn);
            this.trybZdjeciaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PasywnyZdjeciaAxpol", true, Conn).Equals("True") ? true : false;
            this.portZdjeciaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PortZdjeciaAxpol", true, Conn);

            // One-time Chilkat license unlock per process.
            if (!_unlocked)
            {
                Chilkat.Global glob = new Chilkat.Global();
                bool success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                if (!success)
                {
                    // The exception leaves the constructor, so no instance is created when the
                    // unlock fails.
                    throw new System.Exception("Chilkat unlock failed: " + glob.LastErrorText);
                }
                _unlocked = true;
            }
        }

        /// <summary>
        /// Pobiera plik xml zawierający ceny i zdjęcia produktów Axpol
        /// </summary>
        public bool GetProdukty(string fileOut)
        {
            // The product and stock files both come from the root of the main server profile; the
            // last argument only labels the file in error messages.
            return GetFile(fileOut, @"/axpol_product_data_PL.xml", this.adresFTP, this.loginFTP, this.hasloFTP, this.trybFTP, this.portFTP,"Duży XML");
        }

        /// <summary>
        /// Pobiera plik xml zawierający informacje o ilościach produktów Axpol
        /// </summary>
        public bool GetStany(string fileOut)
        {
            return GetFile(fileOut, @"/axpol_stocklist_pl.xml", this.adresFTP, this.loginFTP, this.hasloFTP, this.trybFTP, this.portFTP, "Mały XML");
        }

        /// <summary>
        /// Pobiera zdjęcia produktów z serwera Axpol
        /// </summary>
        /// <param name="_url">nazwa pliku na serwerze np. /JPG/tab4631w.jpg</param>
        public bool GetZdjecie(string _file, string _url, 
            string _hostFTP, string _loginFTP, string _hasloFTP,
            bool _trybFTP, string _portFTP)
        {
            // Forwards through GetFileZdjecie so the download is labelled as a photo in error
            // messages.
            return GetFileZdjecie(_file, _url, _hostFTP, _loginFTP, _hasloFTP,
            _trybFTP, _portFTP);
        }
        
        /// <summary>
        /// Pobiera plik z serwera Axpol
        /// </summary>
        public bool GetFile(string _file, string _url, 
            string _hostFTP, string _loginFTP, string _hasloFTP,
            bool _trybFTP, string _portFTP, string _rodzajPliku)
        {
            bool done = true;
            Chilkat.SFtp sftp = null;

            try
            {
                // The connect call parses the port with int.Parse; an empty or non-numeric value
                // throws, and the catch below returns false with the exception message.
                sftp = new Chilkat.SFtp();

                // Connect and authenticate/login...
                bool success = sftp.Connect(_hostFTP, int.Parse(_portFTP));
                if (success != true)
                {
                    this.errMsg = sftp.LastErrorText;
                    // Early returns still run the finally block, and each failed step leaves the
                    // library's LastErrorText in errMsg.
                    return false;
                }

                success = sftp.AuthenticatePw(_loginFTP, _hasloFTP);
                if (success != true)
                {
                    this.errMsg = sftp.LastErrorText;
                    return false;
                }

                // After authenticating, the SFTP subsystem must be initialized.
                success = sftp.InitializeSftp();
                if (success != true)
                {
                    this.errMsg = sftp.LastErrorText;
                    return false;
                }

                 // The remote path is used as given, so callers supply the leading slash, as the
                 // fixed paths above do.
                 success = sftp.DownloadFileByName(_url, _file);
                if (success == true)
                {
                    done = true;
                }
                else
                {
                    this.errMsg = "Błąd podczas pobierania pliku " + _rodzajPliku + " . Opis: " + sftp.LastErrorText;
                    done = false;
                }
            }
            catch (System.Exception ex)
            {
                done = false;
                this.errMsg = ex.Message;
            }
            finally
            {
                sftp = null;
            }

            return done;
        }

        public bool GetFileZdjecie(string _file, string _url,
            string _hostFTP, string _loginFTP, string _hasloFTP,
            bool _trybFTP, string _portFTP)
        {
            return GetFile(_file, _url, _hostFTP, _loginFTP, _hasloFTP,
            _trybFTP, _portFTP, "Zdjęcie");
        }

        /// <summary>
        /// Builds a fresh instance on each call, so both registry profiles are read again, and
        /// downloads with the photo profile.
        /// </summary>
        public static bool GetZdjecie(string _file, string _url, string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            try
            {
                online ax = new online(_registry_Logowanie, app, Conn, idUstawienia);
                return ax.GetZdjecie(_file, _url, ax.adresZdjeciaFTP, ax.loginZdjeciaFTP, ax.hasloZdjeciaFTP,
                    ax.trybZdjeciaFTP, ax.portZdjeciaFTP);
            }
            catch
            {
                // Any exception, a failed Chilkat unlock in the constructor included, ends as
                // false; the error text of the temporary instance is not passed back.
                return false;
            }
        }
    }
}
