/*
 * Reads an account's login, password and feed options from stored settings, turns the options into
 * a query string, and downloads the resulting catalogue over HTTP into a file. The constructor
 * must run first, because every download reads the fields it fills. GetFile reports its outcome
 * through its boolean result and ErrMsg, and GetCheck reuses GetFile with a temp file to test that
 * a download works end to end. GetIMG is static and loads only the login and password itself, so
 * it can fetch a file without an instance.
 */
using System;
using System.Net;

namespace ixraLio.objekty.online.ABE
{
    public class online
    {
        string login;
        string pwd;
        string opis;
        string magazyn;
        string typ;
        string okladka;
        string data;

        /// <summary>
        /// Holds the last failure message. It starts empty and is only overwritten on failure, so a
        /// message from an earlier failed call stays visible after a later success.
        /// </summary>
        string errMsg = string.Empty;
        public string ErrMsg
        {
            get => errMsg;
            set => errMsg = value;
        }

        /// <summary>
        /// Every setting is read with the same idUstawienia, _registry_Logowanie and Conn, and only
        /// the key differs. The app argument is not read.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABElogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABEpwd", true, Conn);
            opis = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABEOpis", true, Conn);
            magazyn = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABEMagazyn", true, Conn);
            typ = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABETyp", true, Conn);
            okladka = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABEOkladka", true, Conn);
            data = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABEData", true, Conn);
        }

        /// <summary>
        /// Returns only the query part, with no leading question mark; GetFile prepends the base
        /// address and the ? before sending.
        /// </summary>
        private string setParameters()
        {
            /* Parametry:
             * format = 'onix2'
             * last_update = data
             * bic = ''
             * pubcodes = '' - filtrowanie po wydawnictwach
             * ean13 = ''
             * min_price = ''
             * max_price = ''
             * stock = '' - magazyn ('waw' - warszawa, 'all' - wszystkie)
             * cover = '' - '' - link do okładki nie jest pobierany
             * desc = opis
             * pubtype = typ
             */

            var price_min = string.Empty;
            // Both price bounds stay empty, so min_price and max_price are always sent with no
            // value.
            var price_max = string.Empty;
            // last_update falls back to today's date in yyyy-MM-dd form only when the stored date
            // equals the empty string. stock becomes waw only for the exact text Warszawa and all
            // for anything else. cover is 1 only when the setting is exactly 1, otherwise empty.
            // opis and typ are inserted as stored, with no URL encoding, so they must already be
            // valid inside a query string.
            return string.Format("format=onix2" +
                                    "&last_update={0}" +
                                    "&bic={1}" +
                                    "&pubcodes={2}" +
                                    "&ean13={3}" +
                                    "&min_price={4}" +
                                    "&max_price={5}" +
                                    "&stock={6}" +
                                    "&cover={7}" +
                                    "&desc={8}" + 
                                    "&pubtype={9}",
                data != string.Empty ? data : DateTime.Now.ToString("yyyy-MM-dd"),
                string.Empty,       // kategoria
                string.Empty,        // filtrowanie po wydawnictwach
                string.Empty,        // kod kreskowy
                price_min,
                price_max,
                magazyn == "Warszawa" ? "waw" : "all",
                okladka == "1" ? "1" : "",
                opis,
                typ
                );
        }

        /// <summary>
        /// Returns true only when DownloadFile finishes without throwing. A blank login or password
        /// skips the request and sets a message instead, and any exception's message is copied into
        /// ErrMsg.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            bool retVal = false;
            NetworkCredential nc;
            try
            {
                if (!string.IsNullOrWhiteSpace(login) && !string.IsNullOrWhiteSpace(pwd))
                {
                    nc = new NetworkCredential(login, pwd);
                    using (WebClient wc = new WebClient())
                    {
                        // Order matters here: setting UseDefaultCredentials to true swaps in the
                        // process's default credentials, and the next line replaces them with the
                        // stored login and password. Swapping the two lines would send the default
                        // credentials instead.
                        wc.UseDefaultCredentials = true;
                        wc.Credentials = nc;

                        // The base address is fixed, and only the query string varies with the
                        // settings.
                        var fileUrl = @"http://b2b.abe.pl/books.php?" + setParameters();

                        wc.DownloadFile(fileUrl, _fileOut);
                        retVal = true;
                    }
                }
                else
                {
                    errMsg = "Brak danych logowania.";
                    retVal = false;
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retVal = false;
            }
            finally
            {
                nc = null;
            }
            return retVal;
        }

        /// <summary>
        /// The temporary file is deleted after the check.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file that DownloadFile then overwrites. GetFile
            // catches its own exceptions, so the Delete after it always runs.
            var tmpfile = System.IO.Path.GetTempFileName();
            bool retVal = GetFile(tmpfile);
            System.IO.File.Delete(tmpfile);
            return retVal;
        }

        /// <summary>
        /// Pobiera plik w formie Zdjęcia
        /// </summary>
        /// <param name="_plik">podanie pełnej ścieżki do pliku</param>
        /// <param name="zwrot">podanie miejsca zapisu pliku i nazwy pliku</param>
        /// <returns></returns>
        public static bool GetIMG(string _plik, string zwrot, string _registry_Logowanie, string Conn, string idUstawienia)
        {
            // Reads only the two credential keys, so no instance and no feed options are needed.
            // _plik is used directly as the download address, and zwrot is the local target. A
            // blank login or password returns false without any network call. Any download
            // exception also maps to false, and no message is kept because the method is static.
            var login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABElogin", true, Conn);
            var pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ABEpwd", true, Conn);
            NetworkCredential nc;

            if (!string.IsNullOrWhiteSpace(login) && !string.IsNullOrWhiteSpace(pwd))
            {
                try
                {

                    nc = new NetworkCredential(login, pwd);
                    using (WebClient wc = new WebClient())
                    {
                        wc.UseDefaultCredentials = true;
                        wc.Credentials = nc;
                        wc.DownloadFile(_plik, zwrot);
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
