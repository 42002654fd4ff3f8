/*
 * Downloads zipped CSV exports (full product data, wholesale prices and per-warehouse stocks) from
 * a remote HTTP service with basic authentication, using the Chilkat Http and Zip classes. Each
 * export is either unzipped into a caller-given file or parsed into typed lists. The outer class
 * reads its login and password through rejestry.GetRejestry in its constructor and precomputes
 * three stock URLs. Its public methods then build a date-stamped relative path and pass it to
 * GetFile or GetStocks. GetKategorie and the nested class's GetProductPrices step back from today,
 * up to eight days, until a price archive downloads. NecessaryComponentsToBuildProduct does all
 * its network work in its constructor, fetching prices first and stocks second, and reports
 * failures as empty lists.
 */
using Chilkat;
using Newtonsoft.Json;
using OAuth;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web.UI.WebControls;

namespace ixraLio.objekty.online.InterCars
{
    /// <summary>
    /// Holds the credentials and the precomputed stock URLs for one login. Every download method
    /// builds its own Http client from these fields, so calls do not depend on each other's order.
    /// </summary>
    internal class online
    {
        #region
        /// <summary>
        /// Backing field for ErrMsg; GetStocks writes it directly when a download fails.
        /// </summary>
        string errMsg;

        /// <summary>
        /// Last failure text, set when an exception is caught, when a stock download fails, or when
        /// GetKategorie runs out of dates. A successful call never clears it, so read it only after
        /// a call has returned false.
        /// </summary>
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        /// <summary>
        /// Base address for every request. The path constants below end with a slash and do not
        /// start with one, so plain concatenation gives exactly one separator between segments.
        /// </summary>
        private const string url = "https://data.webapi.intercars.eu/";
        private const string productInformation = "ProductInformation/PL/";
        private const string wholesalePricing = "WholesalePricing/";
        private const string logisticpath = "logisticpath/PL/";

        /// <summary>
        /// Filled in the constructor and used both as the basic-auth login and inside the Customer_
        /// segment of the price archive path.
        /// </summary>
        private string userId = string.Empty;
        private string userPw = string.Empty;
        /// <summary>
        /// Folder and file-name prefixes for the three stock files. The constructor appends a date
        /// and ".csv.zip" to each. Their order decides which file supplies the header row of the
        /// merged stock output.
        /// </summary>
        private string[] urlProperties = {
                "HZA/Stock_PL_HZA_",
                "SDL/Stock_PL_SDL_",
                "ZKM/Stock_PL_ZKM_"
            };
        /// <summary>
        /// Built once in the constructor, so the date inside these URLs is the construction date,
        /// not the date of a later call.
        /// </summary>
        List<urlToBuild> urlToBuilds = new List<urlToBuild>();

        /// <summary>
        /// Wrapper that holds one absolute stock URL.
        /// </summary>
        public class urlToBuild
        {
            public string Url { get; set; }
        }
        #endregion
        /// <summary>
        /// Loads the login and password under the keys "InterCarsUzytkownik" and "InterCarsHaslo"
        /// for the given idUstawienia and connection. It then stamps today's date into the three
        /// stock URLs.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            userId = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InterCarsUzytkownik", true, Conn);
            userPw = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "InterCarsHaslo", true, Conn);
            // For the first prefix the result is url + "logisticpath/PL/" + "HZA/Stock_PL_HZA_" +
            // a yyyy-MM-dd date + ".csv.zip". An instance kept past midnight still asks for the
            // earlier day's stock files.
            foreach (var item in urlProperties)
            {
                urlToBuilds.Add(new urlToBuild
                {
                    Url = url + logisticpath + item + DateTime.Now.ToString("yyyy-MM-dd") + ".csv.zip"
                });
            }
        }

        /// <summary>
        /// Ta funkcja zwraca pełne informacje o towarze
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public bool GetFileAll(string _file)
        {
            // The interpolated constant just inserts "ProductInformation_PL", giving
            // "ProductInformation/PL/ProductInformation_PL_" + the date + ".csv.zip". Only the
            // current day is tried; there is no fallback to older files.
            var tmpAll = productInformation + $"{"ProductInformation_PL"}_{DateTime.Now.ToString("yyyy-MM-dd")}.csv.zip";
            return GetFile(_file, tmpAll);
        }
        /// <summary>
        /// Ta funkcja zwraca tylko ceny
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public bool GetFilePrices(string _file)
        {
            // With a userId of "U1" the path is
            // "WholesalePricing/Customer_U1/Wholesale_Pricing_PL_" + the yyyy-MM-dd date + ".zip".
            // This is the same path GetKategorie tries first, but here no older dates are tried.
            var tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Now.ToString("yyyy-MM-dd")}.zip";
            return GetFile(_file, tmpAll);
        }
        /// <summary>
        /// Merges the three precomputed stock files into _file through GetStocks.
        /// </summary>
        public bool GetFileStocks(string _file)
        {
            return GetStocks(_file, urlToBuilds);
        }
        /// <summary>
        /// Downloads url + typPliku, opens the bytes as a zip archive and writes the first entry's
        /// text to _file as UTF-8, replacing any existing content. It returns false without setting
        /// ErrMsg if the unlock, the download or the zip opening fails. Exceptions are caught, and
        /// their message goes to ErrMsg.
        /// </summary>
        public bool GetFile(string _file, string typPliku)
        {
            try
            {
                // A fresh client per call, so no login or option set here carries over to other
                // methods.
                Chilkat.Http http = new Chilkat.Http();

                // All network work depends on this returning true; otherwise the method falls
                // through to return false.
                if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                {
                    http.UrlDecode("utf-8");

                    http.FollowRedirects = true;
                    http.BasicAuth = true;

                    // Basic-auth credentials taken from the registry values read in the
                    // constructor.
                    http.Password = userPw;
                    http.Login = userId;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // Only Path is read from this request object; the actual fetch is QuickGetBd
                    // on url + req.Path.
                    HttpRequest req = new HttpRequest();
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.Path = typPliku;

                    BinData resp = new BinData();

                    // QuickGetBd fills resp with the raw response body and returns false if the
                    // request fails.
                    if (http.QuickGetBd(url + req.Path, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        // Treats the downloaded bytes as a zip archive held in memory, with no
                        // temp file.
                        if (zip.OpenBd(resp))
                        {

                            // Only the first entry is read; any further entries in the archive are
                            // ignored.
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            // Writes the whole unzipped text at once, so _file holds exactly one
                            // export after success.
                            System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            return true;
                        }
                    }
                }
                return false;

            }
            catch (Exception e)
            {
                // Stores only the message, not the stack trace, and reports failure to the caller
                // as false.
                ErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Pobieranie plików ze wszystkimi dostępnymi magazynami
        /// </summary>
        /// <param name="_file"></param>
        /// <param name="urlToBuilds"></param>
        /// <returns>Powrót czy wykonano pobieranie plików</returns>
        public bool GetStocks(string _file, List<urlToBuild> urlToBuilds)
        {
            // Downloads each URL in order and merges the unzipped CSVs into _file, keeping only
            // the first file's header row. Any failed download stops the run with false and leaves
            // in _file whatever was already merged.
            try
            {
                // One client and one response buffer are reused for every URL, and the client
                // settings are reapplied on each pass of the loop.
                Chilkat.Http http = new Chilkat.Http();
                BinData resp = new BinData();
                if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                {

                    // Result of the last step of the most recent item; after the loop it reflects
                    // only the final URL.
                    bool success2 = false;

                    // Counts the files merged so far, plus one. While it is 1, the next good file
                    // starts _file afresh, header included.
                    int nToggle = 1;

                    foreach (var item in urlToBuilds)
                    {

                        // Each item gets its own temp file, used only to split the unzipped text
                        // into lines and deleted after merging.
                        string tmpFileName = System.IO.Path.GetTempFileName();
                        http.UrlDecode("utf-8");

                        http.FollowRedirects = true;
                        http.BasicAuth = true;

                        http.Password = userPw;
                        http.Login = userId;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UseIEProxy = true;
                        http.UserAgent = webserwisy.UserAgent;

                        // Uses the absolute URL stored in the item, not url plus a relative path.
                        success2 = http.QuickGetBd(item.Url.ToString(), resp);


                        if (success2 && resp != null)
                        {
                            Zip zip = new Zip();
                            success2 = zip.OpenBd(resp);
                            if (success2)
                            {
                                ZipEntry entry = zip.FirstEntry();
                                int encoding = 2;
                                string str = entry.UnzipToString(encoding, "utf-8");

                                System.IO.File.WriteAllText(tmpFileName, str, System.Text.Encoding.GetEncoding("UTF-8"));

                                // Reading the text back from disk turns it into lines so the
                                // header can be skipped line by line.
                                string[] lines = System.IO.File.ReadAllLines(tmpFileName);

                                // Example: three files with 101, 51 and 21 lines, each starting
                                // with a header, yield 101 + 50 + 20 = 171 lines with a single
                                // header. If an archive fails to open, that file is skipped and
                                // the counter does not move, so the next file that opens is
                                // written whole.
                                if (nToggle == 1)
                                {
                                    // Overwrites any earlier content of _file, so a rerun does not
                                    // append to old data.
                                    System.IO.File.WriteAllLines(_file, lines, System.Text.Encoding.GetEncoding("UTF-8"));
                                }
                                else
                                {
                                    // Skip(1) drops the header row that every stock file repeats.
                                    System.IO.File.AppendAllLines(_file, lines.Skip(1), System.Text.Encoding.GetEncoding("UTF-8"));

                                }
                                System.IO.File.Delete(tmpFileName);
                                success2 = true;
                                nToggle++;
                            }
                        }
                        else
                        {
                            // The message names the failing URL and adds Chilkat's LastErrorText
                            // for that request, then the whole method stops.
                            errMsg = $"Błąd podczas pobierania pliku: {item.Url.ToString()}" + System.Environment.NewLine +
                                     $"Opis: {http.LastErrorText}";
                            return false;
                        }
                    }

                    // True only if the last URL's archive opened; earlier successes alone do not
                    // make the result true.
                    if (success2)
                    { return true; }



                }
                // Reached when the unlock fails or the last archive did not open.
                return false;
            }
            catch (Exception e)
            {
                // Any exception, including file I/O on _file, ends the merge with false.
                ErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// funkcja do sprawdzenie tocenia z inter cars 
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // Runs the full three-file stock download into a throwaway temp file as a check that
            // the login and files are reachable, then deletes the file. It returns GetStocks'
            // result, so ErrMsg explains a false.
            string tmpFile = System.IO.Path.GetTempFileName();
            bool ret = GetStocks(tmpFile, urlToBuilds);
            System.IO.File.Delete(tmpFile);
            return ret;
        }

        /// <summary>
        /// pobieranie plik z Inter Cars bez danych ilościowych
        /// </summary>
        /// <param name="_file"></param>
        /// <returns></returns>
        public bool GetKategorie(string _file)
        {
            // Downloads the wholesale price archive into _file. It tries today first, then each
            // day from one to eight days back, and stops at the first date whose download
            // succeeds. That makes at most nine requests, all with the same client and response
            // buffer.
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                BinData resp = new BinData();

                if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                {

                    // First attempt uses today's date, built the same way as in GetFilePrices.
                    string tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Now.ToString("yyyy-MM-dd")}.zip";
                    http.UrlDecode("utf-8");

                    http.FollowRedirects = true;
                    http.BasicAuth = true;

                    http.Password = userPw;
                    http.Login = userId;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UseIEProxy = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // If today's file downloads, no older date is tried, whatever happens when it
                    // is unzipped.
                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Chilkat.Zip zip = new Zip();
                        // A download that is not a readable zip ends the method with false here,
                        // without falling back to older days.
                        if (zip.OpenBd(resp))
                        {

                            string tmpFile = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            return true;
                        }
                        // Returned only when today's response downloaded but would not open as a
                        // zip.
                        return false;
                    }

                    // The fallback blocks differ only in the number of days subtracted from
                    // DateTime.Today. For example, if archives exist only two and five days back,
                    // the block for minus two writes _file and returns true.
                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-4).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        System.IO.Path.GetTempFileName();
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-6).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    tmpAll = wholesalePricing + "Customer_" + userId + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd")}.zip";

                    if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                    {
                        Zip zip = new Zip();
                        zip.OpenBd(resp);
                        ZipEntry entry = zip.FirstEntry();
                        int encoding = 2;
                        string str = entry.UnzipToString(encoding, "utf-8");

                        System.IO.File.WriteAllText(_file, str, System.Text.Encoding.GetEncoding("UTF-8"));
                        return true;
                    }

                    // Reached only after all nine dates failed to download; the message says no
                    // price file was found within eight days back.
                    ErrMsg = "Brak pliku do 8 dni wstecz z cenami. Spróbuj pobrać plik za kilka godzin";
                    return false;
                }
                // Reached when the unlock call returns false; ErrMsg is left untouched.
                return false;

            }
            catch (Exception e)
            {
                // Exceptions from unzipping or writing _file in any block end the method here.
                ErrMsg = e.Message;
                return false;
            }
        }


        /// <summary>
        /// Fetches and parses the price and stock exports as soon as it is constructed. The parsed
        /// rows are exposed through ProductPrices and ProductStocks. Every failure path yields an
        /// empty list instead of an exception, so callers can check Count without a try block.
        /// </summary>
        internal class NecessaryComponentsToBuildProduct
        {

            /// <summary>
            /// Set by the constructor from GetProductPrices. GetProductPrices also assigns it while
            /// parsing.
            /// </summary>
            public List<ixraLio.objekty.online.InterCars.CenyCSV.Item> ProductPrices { get; set; }
            /// <summary>
            /// Set by the constructor from GetProductsStock, which also assigns it after parsing
            /// the merged file.
            /// </summary>
            public List<ixraLio.objekty.online.InterCars.StanyCSV.Item> ProductStocks { get; set; }
            /// <summary>
            /// One parser instance shared by both downloads; PrzetworzCenyCSV and PrzetworzStanyCSV
            /// each read a file path.
            /// </summary>
            InterCarsConnector connector = new InterCarsConnector();

            #region
            /// <summary>
            /// Separate from the outer class's ErrMsg and private. It is set on exceptions and when
            /// no price file is found within eight days.
            /// </summary>
            string ErrMsg = string.Empty;
            private const string url = "https://data.webapi.intercars.eu/";
            private const string productInformation = "ProductInformation/PL/";
            private const string wholesalePricing = "WholesalePricing/";
            private const string logisticpath = "logisticpath/PL/";

            /// <summary>
            /// Used both as the basic-auth login and as the Customer_ segment of the price path.
            /// </summary>
            private string token = string.Empty;
            private string haslo = string.Empty;

            /// <summary>
            /// Same three stock prefixes as in the outer class, stamped with the construction date
            /// in the constructor.
            /// </summary>
            private string[] urlProperties = {
                    "HZA/Stock_PL_HZA_",
                    "SDL/Stock_PL_SDL_",
                    "ZKM/Stock_PL_ZKM_"
                };
            List<urlToBuild> urlToBuilds = new List<urlToBuild>();

            /// <summary>
            /// Nested twin of the outer urlToBuild, holding one absolute stock URL.
            /// </summary>
            public class urlToBuild
            {
                public string Url { get; set; }
            }

            #endregion
            /// <summary>
            /// Stores the credentials, builds the three stock URLs, then downloads and parses both
            /// exports. The whole object is ready, or empty, once construction returns.
            /// </summary>
            public NecessaryComponentsToBuildProduct(string token, string haslo)
            {

                this.token = token;
                this.haslo = haslo;

                foreach (var item in urlProperties)
                {
                    urlToBuilds.Add(new urlToBuild
                    {
                        Url = url + logisticpath + item + DateTime.Now.ToString("yyyy-MM-dd") + ".csv.zip"
                    });
                }

                // Prices are fetched before stocks. A failed price download does not stop the
                // stock download.
                ProductPrices = GetProductPrices();
                ProductStocks = GetProductsStock(urlToBuilds);
            }
            /// <summary>
            /// Works like GetKategorie, but returns parsed rows instead of writing a file. It tries
            /// today and then up to eight days back, and stops at the first date whose download
            /// succeeds. An empty parse at that date gives an empty list and older dates are not
            /// tried.
            /// </summary>
            List<ixraLio.objekty.online.InterCars.CenyCSV.Item> GetProductPrices()
            {
                try
                {
                    Chilkat.Http http = new Chilkat.Http();
                    BinData resp = new BinData();

                    if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                    {

                        // With a token of "T1" the first path is
                        // "WholesalePricing/Customer_T1/Wholesale_Pricing_PL_" + today's
                        // yyyy-MM-dd date + ".zip".
                        string tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Now.ToString("yyyy-MM-dd")}.zip";
                        http.UrlDecode("utf-8");

                        http.FollowRedirects = true;
                        http.BasicAuth = true;

                        http.Password = haslo;
                        http.Login = token;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UseIEProxy = true;
                        http.UserAgent = webserwisy.UserAgent;

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            if (zip.OpenBd(resp))
                            {
                                // The parser takes a file path, so the unzipped text goes through
                                // a temp file that is deleted on both result branches.
                                string tmp = System.IO.Path.GetTempFileName();
                                ZipEntry entry = zip.FirstEntry();
                                int encoding = 2;
                                string str = entry.UnzipToString(encoding, "utf-8");

                                System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                                // The parsed list is stored in the property as well as returned.
                                ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                                // A non-empty parse is returned. An empty one is replaced by a new
                                // empty list, and the method ends without trying older dates.
                                if (ProductPrices.Count() > 0)
                                {
                                    System.IO.File.Delete(tmp);
                                    return ProductPrices; ;

                                }
                                System.IO.File.Delete(tmp);
                                return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                            }
                            // Today's response downloaded but did not open as a zip; the
                            // property's current value is returned as it stands.
                            return ProductPrices;
                        }

                        // Each fallback block subtracts one more day from DateTime.Today, up to
                        // eight, and parses the first archive that downloads.
                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);

                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices; ;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-4).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-6).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-7).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        tmpAll = wholesalePricing + "Customer_" + token + "/" + $"{"Wholesale_Pricing_PL"}_{DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd")}.zip";

                        if (http.QuickGetBd(url + tmpAll, resp) && resp != null)
                        {
                            Chilkat.Zip zip = new Zip();
                            zip.OpenBd(resp);
                            string tmp = System.IO.Path.GetTempFileName();
                            ZipEntry entry = zip.FirstEntry();
                            int encoding = 2;
                            string str = entry.UnzipToString(encoding, "utf-8");

                            System.IO.File.WriteAllText(tmp, str, System.Text.Encoding.GetEncoding("UTF-8"));
                            ProductPrices = connector.PrzetworzCenyCSV(tmp, 400);
                            if (ProductPrices.Count() > 0)
                            {
                                System.IO.File.Delete(tmp);
                                return ProductPrices;

                            }
                            System.IO.File.Delete(tmp);
                            return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                        }

                        // All nine dates failed to download; the message is stored and an empty
                        // list returned.
                        ErrMsg = "Brak pliku do 8 dni wstecz z cenami. Spróbuj pobrać plik za kilka godzin";
                        return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                    }
                    // Reached when the unlock call returns false.
                    return ProductPrices;

                }
                catch (Exception e)
                {
                    // Exceptions from downloading, unzipping or parsing give an empty list; only
                    // the message is kept.
                    ErrMsg = e.Message;
                    return new List<ixraLio.objekty.online.InterCars.CenyCSV.Item>();
                }
            }
            /// <summary>
            /// Downloads the three stock files, merges them into one temp CSV with a single header
            /// row, and parses that file with PrzetworzStanyCSV. The merging follows the same rule
            /// as the outer GetStocks. Any failed download returns an empty list at once.
            /// </summary>
            List<ixraLio.objekty.online.InterCars.StanyCSV.Item> GetProductsStock(List<urlToBuild> urlToBuilds)
            {
                try
                {
                    Chilkat.Http http = new Chilkat.Http();
                    BinData resp = new BinData();

                    if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                    {

                        bool success2 = false;

                        int nToggle = 1;
                        // Collects the merged content of all stock files and is passed to the
                        // parser after the loop.
                        string tmpOutFile = System.IO.Path.GetTempFileName();

                        foreach (var item in urlToBuilds)
                        {

                            string tmpFileName = System.IO.Path.GetTempFileName();
                            http.UrlDecode("utf-8");

                            http.FollowRedirects = true;
                            http.BasicAuth = true;

                            http.Password = haslo;
                            http.Login = token;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            http.UserAgent = webserwisy.UserAgent;

                            // Credentials here come from token and haslo, not from the registry.
                            success2 = http.QuickGetBd(item.Url.ToString(), resp);


                            if (success2 && resp != null)
                            {
                                Zip zip = new Zip();
                                success2 = zip.OpenBd(resp);
                                if (success2)
                                {
                                    ZipEntry entry = zip.FirstEntry();
                                    int encoding = 2;
                                    string str = entry.UnzipToString(encoding, "utf-8");

                                    System.IO.File.WriteAllText(tmpFileName, str, System.Text.Encoding.GetEncoding("UTF-8"));

                                    string[] lines = System.IO.File.ReadAllLines(tmpFileName);

                                    // Example: files of 101, 51 and 21 lines, each with a header,
                                    // merge into 171 lines with one header.
                                    if (nToggle == 1)
                                    {
                                        System.IO.File.WriteAllLines(tmpOutFile, lines, System.Text.Encoding.GetEncoding("UTF-8"));
                                    }
                                    else
                                    {
                                        // Skip(1) drops the repeated header so the parser sees one
                                        // header row.
                                        System.IO.File.AppendAllLines(tmpOutFile, lines.Skip(1), System.Text.Encoding.GetEncoding("UTF-8"));

                                    }
                                    System.IO.File.Delete(tmpFileName);
                                    success2 = true;
                                    nToggle++;
                                }
                            }
                            else
                            {
                                // A single failed download discards everything merged so far and
                                // returns an empty list.
                                return new List<ixraLio.objekty.online.InterCars.StanyCSV.Item>();
                            }
                        }

                        // Parsing runs only if the last URL's archive opened.
                        if (success2)
                        {
                            // The 400 argument is passed to the parser in the same way as for
                            // prices.
                            ProductStocks = connector.PrzetworzStanyCSV(tmpOutFile, 400);

                            if (ProductStocks.Count() > 0)
                            {
                                System.IO.File.Delete(tmpOutFile);
                                return ProductStocks; 

                            }
                            
                            // An empty parse result becomes a new empty list.
                            return new List<ixraLio.objekty.online.InterCars.StanyCSV.Item>();
                        }



                        // Reached when the last archive failed to open.
                        return new List<ixraLio.objekty.online.InterCars.StanyCSV.Item>();
                    }
                    // Reached when the unlock call returns false.
                    return new List<ixraLio.objekty.online.InterCars.StanyCSV.Item>();
                }
                catch (Exception e)
                {
                    // Any exception, from the network, the zip or the parser, gives an empty list,
                    // with the message kept in the private ErrMsg field.
                    ErrMsg = e.Message;
                    return new List<ixraLio.objekty.online.InterCars.StanyCSV.Item>();
                }
            }
        }
    }


}
