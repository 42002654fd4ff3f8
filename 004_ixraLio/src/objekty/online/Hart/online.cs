/*
 * Downloads Hart feed archives over FTP and turns each into the plain text of one named entry. The
 * constructor reads connection details, archive paths and entry names from settings once.
 * GetPaczkaZip, GetStanyZip and GetCenyZip each check that a path and an entry name are set, then
 * call GetFile. GetFile downloads to the given path, unpacks the matching entry and writes its
 * text back over that same path. A failure returns false with the reason in ErrMsg, which only a
 * successful GetFile clears. GetCheck runs the price download against a temporary file.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using System.IO.Compression;
using System.Text;

namespace ixraLio.objekty.online.Hart
{
    class online
    {
        /// <summary>
        /// These values are fixed at construction, so a later change in settings is seen only by a
        /// new instance. The stock and price downloads share one remote path and differ only in the
        /// entry name.
        /// </summary>
        private string adresFTP = string.Empty, loginFTP = String.Empty, hasloFTP = String.Empty, sciezkaPaczkaFTP = string.Empty, sciezkaZdjeciaLokalnie = string.Empty, sciezkaStanyiCenyFTP = String.Empty, nazwaPlikuProdukty = string.Empty, nazwaPlikuCeny = string.Empty, nazwaPlikuStany = String.Empty, filiaProdukty = string.Empty;
        
        private bool trybFTP;

        private string errMsg = string.Empty;
        public string ErrMsg => errMsg;


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartHaslo", true, Conn);
            // Passive mode is used only when the stored text is exactly "True". string.Equals is
            // ordinal, so "true" or "TRUE" gives active mode.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartTryb", true, Conn).Equals("True") ? true : false;
            sciezkaPaczkaFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartPaczkaZip", true, Conn);
            sciezkaZdjeciaLokalnie = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartZdjeciaScieżka", true, Conn);
            sciezkaStanyiCenyFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartCenyiStanySciezka", true, Conn);
            nazwaPlikuProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartProduktyNazwaPliku", true, Conn);
            nazwaPlikuCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartCenyNazwaPliku", true, Conn);
            nazwaPlikuStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartStanyNazwaPliku", true, Conn);
            filiaProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "HartFiliaProdukty", true, Conn);

        }

        /// <summary>
        /// Pobiera i rozpakowuje pliku CSV z produktmi o podanei nazwie nazwa_pliku. 
        /// </summary>
        public bool GetPaczkaZip(string _file)
        {
            // Both the archive path and the entry name must be non-blank. Otherwise no connection
            // is made and the reason is left in errMsg.
            if(!String.IsNullOrWhiteSpace(sciezkaPaczkaFTP) && !String.IsNullOrWhiteSpace(nazwaPlikuProdukty))
                return GetFile(_file, sciezkaPaczkaFTP, nazwaPlikuProdukty);
            else
            {
                errMsg = "Nie podano ścieżki do Paczki FTP lub nazwy pliku Produktów. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
            


        }

        /// <summary>
        /// Pobiera i rozpakowuje pliku CSV z stanami o podanej nazwie nazwa_pliku. 
        /// </summary>
        public bool GetStanyZip(string _file)
        {
            if (!String.IsNullOrWhiteSpace(sciezkaStanyiCenyFTP) && !String.IsNullOrWhiteSpace(nazwaPlikuStany))
                return GetFile(_file, sciezkaStanyiCenyFTP, nazwaPlikuStany);
            else
            {
                errMsg = "Nie podano ścieżki do Paczki FTP lub nazwy pliku stanów. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }

        /// <summary>
        /// Pobiera i rozpakowuje pliku CSV z cenami o podanej nazwie nazwa_pliku. 
        /// </summary>
        public bool GetCenyZip(string _file)
        {
            if (!String.IsNullOrWhiteSpace(sciezkaStanyiCenyFTP) && !String.IsNullOrWhiteSpace(nazwaPlikuCeny))
                return GetFile(_file, sciezkaStanyiCenyFTP, nazwaPlikuCeny);
            else
            {
                errMsg = "Nie podano ścieżki do Paczki FTP lub nazwy pliku cen. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }



        /// <summary>
        /// Pobiera określony plik ze ścieżki. Rozpakowuje go. Rzuca string z ewentualnym błędem używając LogToolkit;
        /// Używa ftpconnect z nieużywanej JMPL. Zostawiamy ten zapisek w razie wu.
        /// </summary>
        public bool GetFile(string _file, string url, string nazwaPliku)
        {
            // ret and errMsg are the only results. Every failure below is caught and turned into
            // false, so no exception leaves this method.
            bool ret = true;
            ftpconnect ftp = null;

            try
            {
                ftp = new ftpconnect();
                // Binary transfer keeps the archive bytes unchanged. An ASCII-mode transfer may
                // rewrite line endings and break the zip.
                ftp.UseBinary = true;
                ftp.Port = 21;
                ftp.Host = adresFTP;
                ftp.User = loginFTP;
                ftp.Password = hasloFTP;
                ftp.UsePasive = trybFTP;

                DateTime time = DateTime.Now;
                // RECEIVE FILE
                ftp.Download(url, _file);
                var content = "";
                byte[] contentBytes = null;
                // Whether the transfer worked is judged only by ftp.Error being empty, and the
                // archive is opened only in that case.
                if (ftp.Error == string.Empty)
                {
                    // The using blocks close the archive before File.WriteAllText below reuses the
                    // same path. Writing while this stream is still open would fail on the locked
                    // file.
                    using (var fileStream = File.Open(_file, FileMode.Open))
                    {
                        using (var za = new ZipArchive(fileStream))
                        {
                            foreach (var entry in za.Entries)
                            {
                                // Entries are matched by file name alone, since
                                // ZipArchiveEntry.Name has no folder part, ignoring case and outer
                                // spaces. For example, an entry "Dane/CENY.CSV " matches the
                                // setting "ceny.csv". The break means the first match wins.
                                if (entry.Name.ToLower().Trim() == nazwaPliku.ToLower().Trim())
                                {
                                    var stream = entry.Open();
                                    using (var ms = new MemoryStream())
                                    {
                                        stream.CopyTo(ms);
                                        contentBytes = ms.ToArray();
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // If no entry matched, contentBytes is still null, so GetString throws and the
                    // catch reports false with that message. Bytes that are not valid UTF-8 become
                    // replacement characters.
                    content = Encoding.UTF8.GetString(contentBytes);
                    // The downloaded zip at _file is overwritten with the decoded text, so
                    // afterwards the path holds the CSV itself.
                    File.WriteAllText(_file, content);

                    ret = true;
                    errMsg = string.Empty;
                }
                else
                {
                    ret = false;
                    errMsg = ftp.Error;
                }
            }

            catch (Exception ex)
            {
                // This catches a download that is not a zip (the archive constructor throws), I/O
                // errors, and the no-matching-entry case.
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
        /// Test connection that downloads the price file into a temp file. The temp file is then
        /// deleted.
        /// </summary>
        public bool GetCheck() //to do sprawdzniae czy można pobrać plik - CENYX2 - PrcenyX2.csv
        {
            // The temp file is created before the settings check, so the delete below runs on
            // every path. GetFile fills it with the price entry text.
            var temp = Path.GetTempFileName();
            bool kod = false;

            if (!String.IsNullOrWhiteSpace(sciezkaStanyiCenyFTP) && !String.IsNullOrWhiteSpace(nazwaPlikuCeny))
                kod = GetFile(temp, sciezkaStanyiCenyFTP, nazwaPlikuCeny);
            else
                errMsg = $@"Nie podano ściezki do paczki FTP lub nazwy pliku Ceny.{Environment.NewLine}Metoda sprawdzająca nie powiodła się ";

            // Only IOException is swallowed, so a temp file that cannot be removed does not change
            // the returned result.
            try { File.Delete(temp); }
            catch (IOException) { }
            return kod;
        }

    }
}
