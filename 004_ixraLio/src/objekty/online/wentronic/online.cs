/*
 * Fetches one supplier's files over FTP: a product CSV, a stock XML and product images, plus a
 * login test. The constructor reads three credential pairs from settings: a main pair for products
 * and the test, a stock pair for availability, and a media pair for images, which come from a
 * separate host. Each instance method checks its pair, builds a new ftpconnect in passive mode and
 * judges the result by the ftp.Error text rather than by exceptions, leaving the reason in ErrMsg.
 * GetZdjecia is static and reads its own media credentials, so it runs without an instance and
 * reports nothing beyond its bool.
 */
using System;

namespace ixraLio.objekty.online.wentronic
{
    public class online
    {
        #region pola
        /// <summary>
        /// Host used for products, stock and the login test; images come from hostMedia.
        /// </summary>
        private const string host = "customer.wentronic.com";

        private const string hostMedia = "Media.wentronic.com";

        /// <summary>
        /// Passive-mode flag handed to every connection. It is set to true in the constructor and
        /// not changed afterwards.
        /// </summary>
        private bool tryb;

        private string login = string.Empty;

        private string pwd = string.Empty;

        private string loginStock = string.Empty;

        private string pwdStock = string.Empty;

        private string loginMedia = string.Empty;

        private string pwdMedia = string.Empty;

        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        #endregion
        #region konstruktory
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="_registry_Logowanie">Ścieżka rejestry</param>
        /// <param name="app">Aplikacja</param>
        /// <param name="Conn">Conn co wyrzuci na rejestry</param>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicPwd", true, Conn);
            loginStock = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicLoginStock", true, Conn);
            pwdStock = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicPwdStock", true, Conn);
            loginMedia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicLoginMedia", true, Conn);
            pwdMedia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicPwdMedia", true, Conn);

            tryb = true;

        }
        #endregion
        /// <summary>
        /// Sprawdzenie poprawności logowania
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            bool rz = true;
            string wynik = string.Empty;
            ftpconnect ftp;            

            try
            {
                // An empty login or password fails before any connection, with the message asking
                // to fill in user and password in the settings screen.
                if (login == string.Empty || pwd == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik i Hasło w Automat->Logowanie.";
                    rz = false;
                    return false;
                }
                ftp = new ftpconnect();
                ftp.Host = host;
                ftp.User = login;
                ftp.Password = pwd;
                ftp.UsePasive = tryb;
                // At least one entry from TestPolaczenia counts as a working login. An empty
                // result fails and appends ftp.Error to the message.
                if (ftp.TestPolaczenia().Count > 0)
                    rz = true;
                else
                {
                    errMsg = "Błąd logowania na FTP: " + ftp.Error;
                    rz = false;
                }
                return rz;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rz = false;
                return false;
            }
            finally
            {
                ftp = null;
                wynik = string.Empty;
            }
        }
        /// <summary>
        /// Pobranie pliku z produktami
        /// </summary>
        /// <param name="_fileOut">Gdzie zapisać plik</param>
        /// <returns></returns>
        public bool GetProdukty(string _fileOut)
        {
            bool rz = false;
            string wynik = string.Empty;
            ftpconnect ftp;            

            try
            {
                if (login == string.Empty || pwd == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik i Hasło w Automat->Logowanie.";
                    rz = false;
                    return false;
                }

                ftp = new ftpconnect();
                ftp.UseBinary = true;
                ftp.Host = host;
                ftp.User = login;
                ftp.Password = pwd;
                ftp.UsePasive = tryb;
                // The remote directory is set to the root before the download.
                ftp.Katalog_img = "/";
                // The product file is named after the login: for a login abc the remote file is
                // abc.csv.
                ftp.Download(string.Format("{0}.csv",login), _fileOut);
                // Success is read from ftp.Error being empty after Download, not from an
                // exception.
                if (ftp.Error == string.Empty)
                {
                    errMsg = string.Empty;
                    rz = true;
                }
                else
                {
                    errMsg = ftp.Error;
                    rz = false;
                }
                return rz;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rz = false;
                return false;
            }
            finally
            {
                ftp = null;
                wynik = string.Empty;
            }
        }
        /// <summary>
        /// Pobranie pliku z dostępnością
        /// </summary>
        /// <param name="_fileOut">Gdzie zapisać plik</param>
        /// <returns></returns>
        public bool GetDostepnosc(string _fileOut)
        {
            bool rz = false;
            string wynik = string.Empty;
            ftpconnect ftp;

            try
            {
                // Availability uses the separate stock pair, so an empty value in it fails here
                // even when the main pair is set.
                if (loginStock == string.Empty || pwdStock == string.Empty)
                {
                    errMsg = "Proszę wypełnić pola Użytkownik i Hasło w Automat->Logowanie.";
                    rz = false;
                    return false;
                }

                ftp = new ftpconnect();
                ftp.UseBinary = true;
                ftp.Host = host;
                ftp.User = loginStock;
                ftp.Password = pwdStock;
                ftp.UsePasive = tryb;
                ftp.Katalog_img = "/";
                // The stock file has a fixed name in the root, the same for every customer.
                ftp.Download("bestand.xml", _fileOut);
                if (ftp.Error == string.Empty)
                {
                    errMsg = string.Empty;
                    rz = true;
                }
                else
                {
                    errMsg = ftp.Error;
                    rz = false;
                }
                return rz;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                rz = false;
                return false;
            }
            finally
            {
                ftp = null;
                wynik = string.Empty;
            }

        }
        /// <summary>
        /// Pobranie zdjęć
        /// </summary>
        /// <param name="_kod">Kod EAN produktu</param>
        /// <param name="_fileOut">Gdzie przechować zdjęcie</param>
        /// <returns></returns>
        public static bool GetZdjecia(string _kod, string _registry_Logowanie, string _fileOut, string Conn, string idUstawienia)
        {
            // As a static method it cannot see the instance fields, so it reads the media
            // credentials from settings on each call.
            bool rz = false;
            string wynik = string.Empty;
            
            // Przy pobieraniu zdjęcia nie dawało rady przez FTX ustaw pasywny
            string loginMedia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicLoginMedia", true, Conn);
            string pwdMedia = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "wentronicPwdMedia", true, Conn);
            bool tryb = true;
            

            try
            {
                ftpconnect ftp;
                ftp = new ftpconnect();
                ftp.UseBinary = true;
                ftp.Host = hostMedia;
                ftp.User = loginMedia;
                ftp.Password = pwdMedia;
                ftp.UsePasive = tryb;
                ftp.Katalog_img = "/";
                // The image is looked up by code in the media root: a code 12345 downloads
                // 12345.jpg into _fileOut.
                ftp.Download(string.Format("{0}.jpg", _kod), _fileOut);
                if (ftp.Error == string.Empty)                    
                    rz = true;
                else
                {
                    rz = false;
                }
                return rz;
            }
            catch
            {
                // Any exception gives false with no message kept, since a static method has no
                // ErrMsg to write.
                rz = false;
                return false;
            }
            finally
            {
                wynik = string.Empty;
            }
        }
    }
}
