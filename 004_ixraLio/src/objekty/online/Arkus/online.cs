/*
 * Downloads Arkus files from an FTP server using connection settings and remote file names that
 * the constructor reads once through rejestry.GetRejestry. Each public Get method first checks
 * that the needed remote name is set, then calls GetFile for a single download or GetFileProdukty,
 * which downloads two product files and merges them into the target path. Failures return false
 * and leave a message in errMsg, read through ErrMsg; it is never cleared, so after a later
 * success it can still hold an older message.
 */
using System;
using lormeVan;
using ixraLio.objekty.online.BigBuy;
using Chilkat;
using System.IO;
using ixraLio.Helpers;
using ixraLio.objekty.online.Arkus.ProduktyXML;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.objekty.online.Arkus
{
    class online
    {
        private bool trybFTP;
        private string adresFTP = string.Empty;
        private string loginFTP = string.Empty;
        private string hasloFTP = string.Empty;
        private string ArkusStan = string.Empty;
        private string ArkusStanRM = string.Empty;
        private string ArkusObrazy = string.Empty;
        private string ArkusCeny = string.Empty;
        private string ArkusAtrybuty = string.Empty;

        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        /// <summary>
        /// All nine settings are read with the same idUstawienia, registry key and connection; the
        /// fields have no setters, so the instance cannot be reconfigured afterwards.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            adresFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusFTP", true, Conn);
            loginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusLogin", true, Conn);
            hasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusHaslo", true, Conn);
            // Passive mode is used only when the setting is exactly True; Equals is
            // case-sensitive, so true or TRUE selects active mode.
            trybFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusTryb", true, Conn).Equals("True") ? true : false;
            ArkusStan = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusStan", true, Conn);
            ArkusStanRM = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusStanRM", true, Conn);
            ArkusObrazy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusObrazy", true, Conn);
            ArkusCeny = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusCeny", true, Conn);
            ArkusAtrybuty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArkusAtrybuty", true, Conn);
        }

        /// <summary>
        /// Each of these wrappers reports a missing setting itself and otherwise leaves error
        /// reporting to GetFile or GetFileProdukty.
        /// </summary>
        public bool GetAtrybuty(string _file)
        {
            if (!string.IsNullOrWhiteSpace(ArkusAtrybuty))
            {
                return GetFile(_file, ArkusAtrybuty);
            }
            else
            {
                errMsg = "Nie podano ścieżki do Paczki FTP lub nazwy pliku Produktów. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }

        /// <summary>
        /// Downloads the remote file named by ArkusCeny, the same one GetCheck tests.
        /// </summary>
        public bool GetStany(string _file)
        {
            if (!string.IsNullOrWhiteSpace(ArkusCeny))
            {
                return GetFile(_file, ArkusCeny);
            }
            else
            {
                errMsg = "Nie podano ścieżki do Paczki FTP lub nazwy pliku stanów. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }

        public bool GetObrazy(string _file)
        {
            if (!string.IsNullOrWhiteSpace(ArkusObrazy))
            {
                return GetFile(_file, ArkusObrazy);
            }
            else
            {
                errMsg = "Nie podano ścieżki do Paczki FTP lub nazwy pliku cen. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }

        /// <summary>
        /// GetStany2 and GetProdukty are identical: both need both product names set and pass them
        /// to GetFileProdukty.
        /// </summary>
        public bool GetStany2(string _file)
        {
            if (!string.IsNullOrWhiteSpace(ArkusStan) && !string.IsNullOrWhiteSpace(ArkusStanRM))
            {
                return GetFileProdukty(_file, ArkusStan, ArkusStanRM);
            }
            else
            {
                errMsg = "Nie podano ścieżki do pliku ArkusStan lub ArkusStanRM. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }

        public bool GetProdukty(string _file)
        {
            if (!string.IsNullOrWhiteSpace(ArkusStan) && !string.IsNullOrWhiteSpace(ArkusStanRM))
            {
                return GetFileProdukty(_file, ArkusStan, ArkusStanRM);
            }
            else
            {
                errMsg = "Nie podano ścieżki do pliku ArkusStan lub ArkusStanRM. Zweryfikuj w Automat --> Logowanie";
                return false;
            }
        }
        
        /// <summary>
        /// Writes into _file a merge of two downloads: _ArkusStan goes directly to _file,
        /// _ArkusStanRM to a temporary file, both are deserialized as ProduktyXML.Warehouse, their
        /// PositionItem values are collected in file order, and the list replaces _file. Returns
        /// true only when the merged list has at least one item.
        /// </summary>
        public bool GetFileProdukty(string _file, string _ArkusStan, string _ArkusStanRM)
        {
            bool wynik = false;


            // używamy biblioteki Chilkat do obsługi FTP
            Ftp2 ftp = null;
            try
            {
                // łączymy się
                ftp = new Ftp2();
                ftp.Port = 21;
                ftp.Hostname = adresFTP;
                ftp.Username = loginFTP;
                ftp.Password = hasloFTP;
                ftp.Passive = trybFTP;
                // Read and connect timeouts are set to 90 here; GetFile leaves Chilkat's defaults.
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.LargeFileMeasures = true;
                ftp.KeepSessionLog = true;

                // On a failed connect the method returns false at once with Chilkat's
                // LastErrorText; the finally block still runs first.
                if (ftp.Connect())
                {
                    // przechodzimy do katalogu głównego!
                    ftp.ChangeRemoteDir("/");

                    // pobieramy plik
                    // UWAGA na wielkość znaków w nazwach plików !!!!!!!!! apache, nginx,  ROZRÓŻNIA wielkość znaków!!!!
                    // czyli Product-Inf.xml NIE JEST taką samą nazwą pliku jak Product-INF.xml !!!!
                    if(ftp.GetFile(_ArkusStan, _file))
                    {
                        // GetTempFileName creates an empty file on disk, which GetFile overwrites.
                        // If either download fails, wynik stays false and no message is written,
                        // so ErrMsg keeps whatever it held before; after a failed second download
                        // _file already holds the first file unmerged.
                        string file2 = Path.GetTempFileName();
                        // Resets to the root again so the second name resolves from / just like
                        // the first.
                        ftp.ChangeRemoteDir("/");

                        if (ftp.GetFile(_ArkusStanRM, file2))
                        {
                            List<WarehousePositionPositionItem> ArkusProd = new List<WarehousePositionPositionItem>();
                            // ToList never yields null, so the null check below only guards
                            // emptiness; a file with no Warehouse-Positions wrapper throws here
                            // and ends in the catch.
                            var Prod1 = ConversionHelper.XMLToObject<ProduktyXML.Warehouse>(_file).WarehousePositions.ToList();
                            if (Prod1 != null && Prod1.Count() > 0)
                            {
                                foreach (var _item in Prod1)
                                {
                                    ArkusProd.Add(_item.PositionItem);
                                }
                            }

                            var Prod2 = ConversionHelper.XMLToObject<ProduktyXML.Warehouse>(file2).WarehousePositions.ToList();
                            if (Prod2 != null && Prod2.Count() > 0)
                            {
                                foreach (var _item in Prod2)
                                {
                                    ArkusProd.Add(_item.PositionItem);
                                }
                                File.Delete(file2);
                            }

                            if (ArkusProd != null && ArkusProd.Count > 0)
                            {
                                // WarehousePositionPositionItem defines no Equals override, so
                                // Distinct drops only repeated references; items with equal values
                                // from the two files are both written. The original _file content
                                // is replaced by this merge.
                                BigBuy.online.WriteToXmlFile(_file, ArkusProd.Distinct().ToList(), false);
                                wynik = true;
                            }
                        }
                    }
                }
                else
                {
                    errMsg = "Błąd podczas połączenia do serwera FTP. Opis: " + ftp.LastErrorText;
                    return false;
                }
            }
            catch (Exception exc)
            {
                // coś poimało nie tak
                wynik = false;
                // Any exception, from FTP or deserialization, turns into false with just its
                // message.
                errMsg = exc.Message;
            }
            finally
            {
                ftp = null;
            }

            return wynik;
        }

        /// <summary>
        /// Starts from true; a failed Connect, a failed download or an exception reports false
        /// with an error message.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            bool result = true;

            Chilkat.Ftp2 ftp = null;
            try
            {
                // Rozpoczęcie połączenia.
                ftp = new Chilkat.Ftp2();
                ftp.Port = 21;
                ftp.Hostname = adresFTP;
                ftp.Username = loginFTP;
                ftp.Password = hasloFTP;
                ftp.Passive = trybFTP;

                // Download failures report LastErrorHtml, while connect failures report
                // LastErrorText.
                if (ftp.Connect())
                {
                    // Zmiana katalogu na domyślny.
                    ftp.ChangeRemoteDir("/");
                    if (!ftp.GetFile(url, _file))
                    {
                        result = false;
                        errMsg = "Błąd podczas pobierania pliku z serwera FTP. Opis: " + ftp.LastErrorHtml;
                    }
                }
                else
                {
                    result = false;
                    errMsg = "Błąd podczas połączenia do serwera FTP. Opis: " + ftp.LastErrorText;
                }
            }
            catch (Exception exc)
            {
                result = false;
                errMsg = exc.Message;
            }
            finally
            {
                ftp = null;
            }

            return result;
        }

        /// <summary>
        /// A connectivity check that downloads the price file to a temp file, which is then
        /// deleted.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates the file immediately, so File.Delete runs whichever branch
            // is taken, removing the download or the empty placeholder.
            string file = Path.GetTempFileName();
            bool result = false;

            if (!string.IsNullOrWhiteSpace(ArkusCeny)) result = GetFile(file, ArkusCeny);
            else errMsg = "Nie podano ściezki do pliku Ceny." + Environment.NewLine + "Metoda sprawdzająca nie powiodła się. ";

            File.Delete(file);
            return result;
        }
    }
}
