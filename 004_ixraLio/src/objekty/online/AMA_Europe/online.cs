/*
 * Downloads AMA Europe files over FTP, with host, login, password, passive mode and the product
 * file path read from stored settings in the constructor. GetProdukty fetches the product file to
 * a given path. GetCheck fetches the same file into a temporary file and deletes it, as a
 * connection test. GetZdjecie fetches a zip by its link and replaces it with its first JPEG. All
 * of them go through GetFile, which reports problems by returning false and writing ErrMsg instead
 * of throwing.
 */
using ixraLio.Helpers;
using Chilkat;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace ixraLio.objekty.online.AMA_Europe
{
    class online
    {
        /// <summary>
        /// Written only on failure; a later successful call leaves the previous message in place.
        /// </summary>
        public string ErrMsg { get => errMsg; }

        private bool trybFTP;
        private string adresFTP = string.Empty;
        private string loginFTP = string.Empty;
        private string hasloFTP = string.Empty;
        private string produktyPath = string.Empty;
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AMAEUROPEFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AMAEUROPELogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AMAEUROPEHaslo", true, Conn);
            // Passive mode is on only when the stored text equals "True" exactly; "true" or any
            // other value selects active mode.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AMAEUROPETryb", true, Conn).Equals("True") ? true : false;
            produktyPath = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AMAEUROPESciezka", true, Conn);
        }

        public bool GetProdukty(string _file)
        {
            if (!string.IsNullOrWhiteSpace(produktyPath) && !string.IsNullOrWhiteSpace(produktyPath))
            {
                return GetFile(_file, produktyPath);
            }
            else
            {
                errMsg = "Nie podano ścieżki do pliku ArkusStan lub ArkusStanRM. Zweryfikuj w Automat --> Logowanie";

                return false;
            }
        }

        /// <summary>
        /// Connects to the configured host on port 21, moves to the root directory and downloads
        /// the remote path url into the local file _file. Component failures take their text from
        /// LastErrorHtml and exceptions from their message; both return false.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            bool success = true;

            Chilkat.Ftp2 ftp;
            try
            {
                // 1. Tworzymy obiekt FTP
                ftp = new Chilkat.Ftp2();
                // 2. Ustawiamy port połączenia
                ftp.Port = 21;
                // 3. Ustawiamy adres serwera
                ftp.Hostname = adresFTP;
                // 4. Ustawiamy login serwera
                ftp.Username = loginFTP;
                // 5. Ustawiamy hasło serwera
                ftp.Password = hasloFTP;
                // 6. Ustawiamy tryb pasywny ( TRUE lub FALSE)
                ftp.Passive = trybFTP;
                if (ftp.Connect())
                {
                    // Zmieniamy w obecny katalog na serwerze
                    ftp.ChangeRemoteDir("/");
                    // Ustalamy z jakiego pliku korzystamy i pod jaką nazwą go zapiszemy
                    if (!ftp.GetFile(url, _file))
                    {
                        success = false;
                        errMsg = "Błąd podczas pobierania pliku z serwera FTP. Opis: " + ftp.LastErrorHtml;
                    }

                }
                else
                {
                    success = false;
                    errMsg = "Błąd podczas łączenia z serwerem FTP. Opis: " + ftp.LastErrorHtml;
                }
            }
            catch (Exception ex)
            {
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
        /// GetFile catches its own exceptions, so the temporary file is deleted after success and
        /// failure alike; with no path configured the check fails with a message.
        /// </summary>
        public bool GetCheck()
        {
            string _file = System.IO.Path.GetTempFileName();
            bool success = false;
            if (!string.IsNullOrWhiteSpace(produktyPath))
            {
                success = GetFile(_file, produktyPath);
            }
            else
            {
                errMsg = "Nie podano ściezki do pliku Ceny." + Environment.NewLine + "Metoda sprawdzająca nie powiodła się. ";
            }
            System.IO.File.Delete(_file);
            return success;
        }

        /// <summary>
        /// Entry point for callers without an instance: builds an online from the settings and
        /// delegates. Any exception, including one from reading the settings, returns false, and
        /// that instance's ErrMsg is lost with it.
        /// </summary>
        public static bool GetZdjecie(string _file, string _url, string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            try
            {
                online ama = new online(_registry_Logowanie, app, Conn, idUstawienia);
                return ama.GetZdjecie(_file, _url);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads the archive at _url to _file, then overwrites _file with the first JPEG
        /// inside. Returns false when the download fails or the file can't be opened as a zip; an
        /// archive with no matching entry leaves the zip bytes in _file and still returns true.
        /// </summary>
        public bool GetZdjecie(string _file, string _url)
        {
            bool success = true;
            try
            {

                // Stripping the fixed server prefix turns a full link into a path on the server
                // that GetFile connects to; a link with any other prefix is passed on unchanged.
                if (GetFile(_file, _url.Replace("ftp://ftp.ama-europe.pl", string.Empty)))
                {
                    byte[] byte_zdjecie = null;

                    using (var stream = System.IO.File.Open(_file, System.IO.FileMode.Open))
                    {
                        using (var zip = new ZipArchive(stream))
                        {
                            foreach (var o in zip.Entries)
                            {
                                // A substring test on the lowercased name, so "PHOTO.JPG" and
                                // "a.jpg.bak" both match; the loop stops at the first hit in
                                // archive order.
                                if (o.Name.ToLower().Contains(".jpg"))
                                {
                                    var zs = o.Open();

                                    using (var ms = new System.IO.MemoryStream())
                                    {
                                        zs.CopyTo(ms);

                                        byte_zdjecie = ms.ToArray();

                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The write comes after the using blocks have closed the file, because _file
                    // is held open for reading while the archive is read.
                    if (byte_zdjecie != null)
                    {
                        System.IO.File.WriteAllBytes(_file, byte_zdjecie);
                    }

                }
                else
                {
                    success = false;
                }
            }
            catch
            {
                success = false;
            }

            return success;
        }
    }
}
