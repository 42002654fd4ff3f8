/*
 * Downloads supplier catalog data from the BigBuy REST API or, for some data, from the supplier's
 * FTP server, and saves it to files as JSON, XML or CSV. The data covers products, manufacturers,
 * categories, stock levels, variants, attributes and images. The online constructor reads the API
 * token and FTP settings once through rejestry. Each public Get method then opens its own Chilkat
 * HTTP or FTP session and reports failure through a false or null result, plus ErrMsg for instance
 * methods. Paged endpoints are read 10000 records per request until a short page arrives, and most
 * rate-limit replies cause a long sleep and one retry. The nested
 * NecessaryComponentsToBuildProduct class fetches the full set of catalog lists once, inside its
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.objekty.online.BigBuy.ProductsJSON;
using System.Xml.Serialization;
using ixraLio.objekty.online.BigBuy.TaxonomiesJSON;
using ixraLio.objekty.online.BigBuy.ManufacturersJSON;
using ixraLio.objekty.online.BigBuy.ProductStocksJSON;
using ixraLio.objekty.online.BigBuy.ProductVariantsStockJSON;
using Chilkat;
using System.Threading;
using ixraLio.objekty.online.BigBuy.ProductSingleVariantJSON;
using ixraLio.objekty.online.BigBuy.ProductSingleVariationJSON;
using ixraLio.objekty.online.BigBuy.ProductSingleVariantStockJSON;
using ixraLio.objekty.online.BigBuy.ProductSingleAttributeJSON;
using ixraLio.objekty.online.BigBuy.ProductSingleAttributeGroupJSON;
using ixraLio.objekty.online.BigBuy.ImagesJSON;
using ixraLio.objekty.online.BigBuy.ProductInfoJSON;
using ixraLio.objekty.online.BigBuy.ProductVariantsJSON;
using ixraLio.objekty.online.BigBuy.VariationsJSON;
using ixraLio.objekty.online.BigBuy.AttributeGroupsJSON;
using ixraLio.objekty.online.BigBuy.AttributesJSON;
using ixraLio.objekty.online.BigBuy.ProductsStockAvailableJSON;
using System.Data.SqlClient;
using Helpers = ixraLio.Helpers;
using System.Diagnostics;
using System.IO;
using ixraLio.objekty.online.BigBuy.ProductImagesJSON;
using ixraLio.objekty.online.BigBuy.FTPProdukty;
using ixraLio.objekty.online.BigBuy.FilesFTP;

namespace ixraLio.objekty.online.BigBuy
{
    /// <summary>
    /// Holds the settings for one configuration and exposes the download methods. Instance methods
    /// use the token and FTP fields stored here. The static single-item getters and
    /// GetZdjecieBigBuy need the API key passed in and do not touch ErrMsg.
    /// </summary>
    public class online
    {
        /// <summary>
        /// Bearer token sent in the Authorization header by the instance API methods. It is filled
        /// once in the constructor and never reassigned afterwards. GetStocks passes it on
        /// explicitly to the two stock helpers.
        /// </summary>
        string token = string.Empty;
        /// <summary>
        /// HostFTP, LoginFTP, HasloFTP and TryPasywnyFTP are public, so callers can change them
        /// after construction. Each FTP method reads them at the moment it builds its Ftp2 object.
        /// </summary>
        public string HostFTP = string.Empty;
        public string PortFTP = string.Empty;
        public string LoginFTP = string.Empty;
        public string HasloFTP = string.Empty;
        string filePath = string.Empty;
        /// <summary>
        /// When true, GetProducts, GetManufacturers and GetCategories hand over to their FTP
        /// counterparts, which produce XML or CSV instead of JSON. GetStocks ignores this flag and
        /// always uses the API.
        /// </summary>
        bool czyDaneZFTP;
        /// <summary>
        /// Copied into Ftp2.Passive by each FTP method, so it selects passive or active data
        /// connections for the transfers.
        /// </summary>
        public bool TryPasywnyFTP;
        /// <summary>
        /// Text of the last error. Methods write it either through this field or through the ErrMsg
        /// property, which share the same storage. A successful API call leaves an earlier message
        /// in place; only the two CSV FTP downloads clear it on success.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Reads six settings using the same idUstawienia, _registry_Logowanie and Conn. The two
        /// boolean settings become true only when the stored text is exactly "True", so "true", "1"
        /// or an empty value all give false. PortFTP is not loaded here, and the FTP methods
        /// connect on port 21.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BigBuyAPI", true, Conn);
            czyDaneZFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BigBuyFTP", true, Conn) == "True" ? true : false;
            HostFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BigBuyHostFTP", true, Conn);
            LoginFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BigBuyLoginFTP", true, Conn);
            HasloFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BigBuyHasloFTP", true, Conn);
            TryPasywnyFTP = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "BigBuyTrybFTP", true, Conn) == "True" ? true : false;
        }

        /// <summary>
        /// Writes the whole product catalog to _fileOut as one compact JSON array, or returns the
        /// FTP XML result when czyDaneZFTP is set. The result is true only after the file has been
        /// written; when it is false, the caller reads ErrMsg for the reason.
        /// </summary>
        public bool GetProducts(string _fileOut)
        {
            bool result = false;
            // Returning here means the caller receives a file in a different format depending on
            // the setting: JSON from the API path, XML from the FTP path.
            if (czyDaneZFTP)
            {
                return GetProduktyFTP(_fileOut);
            }

            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            // pageSize must stay equal to the number in the loop condition below. The loop asks
            // for another page only when the previous page was exactly full.
            int pageSize = 10000;
            int page = 1;
            int howManyProducts = 0;
            // Every page is held in memory until the loop ends. Nothing reaches _fileOut until all
            // pages have been downloaded.
            List<ProductsJSON.Class1> myList = new List<ProductsJSON.Class1>();

            try
            {
                http = new Chilkat.Http();
                // The Chilkat component must be unlocked before any request. If the unlock fails,
                // nothing is fetched and ErrMsg reports the component error.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    // Trace with 23,500 products: page 1 returns 10000, page 2 returns 10000 and
                    // page 3 returns 3500. howManyProducts is then 3500, so the loop stops after
                    // three requests. With exactly 20000 products, page 3 returns an empty array,
                    // howManyProducts stays 0 and the loop stops as well.
                    do
                    {
                        // Each page gets a fresh request object carrying the new page number. The
                        // http object and its cookies are reused across all pages.
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        // With "memory", cookies are kept in the Chilkat object rather than on
                        // disk. Because SendCookies and SaveCookies are both on, any cookie set by
                        // one page's response is sent back with the next request.
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.UseIEProxy = true;
                        http.ReadTimeout = 0;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                        // page starts at 1 and advances only after a non-empty page. A retried
                        // request therefore reuses the same page number.
                        req.Path = string.Format("rest/catalog/products.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                        // Reset before each request so that a failed or empty page ends the loop
                        // instead of repeating the previous page's count.
                        howManyProducts = 0;
                        // Sends the request to port 443 with TLS enabled, which is what the third
                        // argument true selects.
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);

                        // Both a non-blank body and status 200 are required. A 200 with a blank
                        // body does not match the rate-limit texts either, so it falls into the
                        // final else branch.
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            List<ProductsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductsJSON.Class1>>(resp.BodyStr);
                            // An empty array leaves howManyProducts at 0 and page unchanged, which
                            // ends the loop at the next check.
                            if (list != null && list.Count() > 0)
                            {
                                howManyProducts = list.Count();
                                myList.AddRange(list);
                                page++;
                            }
                        }
                        else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                        {
                            // The rate limit is detected by its status text or body text, not by
                            // its status code. The wait is 3,650,000 ms, about 60.8 minutes,
                            // followed by exactly one retry of the same request. If the retry also
                            // fails, howManyProducts stays 0 and the loop ends; the pages
                            // collected so far are still written and the method returns true.
                            Thread.Sleep(3650000);
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<ProductsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductsJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }
                        }
                        else
                        {
                            // This branch ends the download and reports failure without writing
                            // the file.
                            result = false;
                            // Every reply that is neither a success nor the rate-limit text gets
                            // this login message, including server errors.
                            ErrMsg = "Błędne dane logowania";
                            return false;
                        }
                    } while (howManyProducts == 10000);
                    // This inner try separates file-writing failures (path, disk or access
                    // problems) from download failures. When writing fails, ErrMsg holds the raw
                    // I/O exception text.
                    try
                    {
                        // Formatting.None writes the whole array on a single line with no
                        // indentation.
                        string output = Newtonsoft.Json.JsonConvert.SerializeObject(myList, Newtonsoft.Json.Formatting.None);
                        System.IO.File.WriteAllText(_fileOut, output);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        ErrMsg = ex.Message;
                        result = false;
                    }                                   
                }
                else
                {
                    result = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown while requesting or deserializing land here, for example a
                // body that is not valid JSON. The method then returns false, and the message
                // carries the exception text.
                errMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                return false;
            }

            return result;
        }

        /// <summary>
        /// Merges every Polish product XML file in the standard product folder on the FTP server
        /// into one List&lt;catalogProduct&gt;, then writes it to _fileOut as XML. A failed
        /// connection or failed listing returns false with errMsg set. When every file is skipped
        /// or empty, the method returns false and leaves errMsg unchanged.
        /// </summary>
        public bool GetProduktyFTP(string _fileOut)
        {
            bool result = false;
            Ftp2 ftp = null;
            List<catalogProduct> allCatalogProducts = new List<catalogProduct>();
            try
            {
                ftp = new Ftp2();
                // The connection uses port 21 with the host, login, password and passive mode
                // taken from the fields. Both timeouts are set to 90.
                ftp.Port = 21;
                ftp.Hostname = this.HostFTP;
                ftp.Username = this.LoginFTP;
                ftp.Password = this.HasloFTP;
                ftp.Passive = this.TryPasywnyFTP;
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.KeepSessionLog = true;

                // result first holds the Connect outcome and is then overwritten by the directory
                // change. Only the explicit returns below, and the final success assignment,
                // decide what the caller gets.
                result = ftp.Connect();

                if (result)
                {
                    var productsReadDir = "/files/products/xml/standard";
                    // The listing below runs whether or not this change succeeds. If the change
                    // fails, the listing looks in the session's current directory.
                    result = ftp.ChangeRemoteDir(productsReadDir);

                    // The pattern matches any name containing "_pl.xml" preceded by anything and
                    // optionally followed by more characters, for example a_pl.xml or a_pl.xml.1.
                    // The result is an XML description of the matching files.
                    var directoryListingXML = ftp.GetXmlDirListing("*_pl.xml*");
                    if (!string.IsNullOrWhiteSpace(directoryListingXML))
                    {
                        // The listing XML is converted into a remoteDir object and its file
                        // entries are copied into a list. Each entry's name is used below as the
                        // remote file to fetch.
                        var files = Helpers.ConversionHelper.XMLStringToObject<remoteDir>(directoryListingXML).file.ToList();
                        if (files != null && files.Count() > 0)
                        {
                            // Connect is called again on the same Ftp2 object before the downloads
                            // start.
                            ftp.Connect();
                            foreach (ixraLio.objekty.online.BigBuy.FilesFTP.remoteDirFile file in files)
                            {
                                // The directory is set again for every file. Each download
                                // therefore starts from the product folder, even after a reconnect
                                // during the previous iteration.
                                ftp.ChangeRemoteDir(productsReadDir);
                                // GetTempFileName creates an empty file with a unique name, and
                                // GetFile overwrites it with the download. The temporary file is
                                // deleted at the end of every iteration, whether or not the
                                // download succeeded.
                                string temp = System.IO.Path.GetTempFileName();
                                if (ftp.GetFile(file.name, temp))
                                {
                                    FileInfo fileInfo = new FileInfo(temp);
                                    // The size is measured in KiB. 2048 bytes gives exactly 2.0
                                    // and the file is skipped; 2049 bytes gives about 2.001 and
                                    // the file is parsed. Files of 2 KiB or less never reach the
                                    // XML parser.
                                    double size = (double)fileInfo.Length / 1024;
                                    if (size > 2d)
                                    {
                                        // Each file is parsed on its own into a catalog, and its
                                        // products are appended in listing order. A product that
                                        // appears in two files therefore appears twice in the
                                        // output.
                                        var objOutputTemp = Helpers.ConversionHelper.XMLToObject<catalog>(temp).product.ToList();
                                        if (objOutputTemp != null && objOutputTemp.Count() > 0) allCatalogProducts.AddRange(objOutputTemp);
                                    }
                                }
                                else
                                {
                                    // A failed download gets exactly one more attempt: reconnect,
                                    // re-enter the folder and fetch again. If that also fails, the
                                    // file is skipped without a message and the loop moves on to
                                    // the next file.
                                    ftp.Connect();
                                    ftp.ChangeRemoteDir(productsReadDir);
                                    if (ftp.GetFile(file.name, temp))
                                    {
                                        FileInfo fileInfo = new FileInfo(temp);
                                        double size = (double)fileInfo.Length / 1024;
                                        if (size > 2d)
                                        {
                                            var objOutputTemp = Helpers.ConversionHelper.XMLToObject<catalog>(temp).product.ToList();
                                            if (objOutputTemp != null && objOutputTemp.Count() > 0) allCatalogProducts.AddRange(objOutputTemp);
                                        }
                                    }
                                }
                                System.IO.File.Delete(temp);
                            }
                            
                            // The output file is written only when at least one product was
                            // collected. Otherwise the method returns false without touching
                            // _fileOut.
                            if (allCatalogProducts != null && allCatalogProducts.Count() > 0)
                            {

                                // The list is written as XML of List<catalogProduct>. Because
                                // append is false, any existing file at _fileOut is replaced.
                                WriteToXmlFile(_fileOut, allCatalogProducts, false);
                                result = true;
                            }
                            else return false;
                        }
                        else
                        {
                            // Reached when the listing parsed but produced no file entries. The
                            // raw listing text is included in the message.
                            errMsg = string.Format("Błąd podczas serializacji listy plików produktów z FTP. Opis: {0}", "Błąd przy serializacji. " + directoryListingXML);
                            return false;
                        }
                    }
                    else
                    {
                        // A blank listing gets this message whether no file matched the pattern or
                        // the listing call itself failed.
                        errMsg = string.Format("Błąd podczas pobierania listy plików produktów z FTP. Opis: {0}", "Brak plików");
                        return false;
                    }
                }
                else
                {
                    // LastErrorText is Chilkat's description of why the connection failed. It is
                    // copied into the message.
                    errMsg = string.Format("Błąd podczas połączenia do serwera FTP. Opis: {0}", ftp.LastErrorText);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // An exception, for example from parsing a malformed product file, ends the whole
                // download with false. Products already gathered from earlier files are dropped
                // and nothing is written.
                result = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }

            return result;
        }

        /// <summary>
        /// Copies the Polish manufacturers CSV from the fixed manufacturer folder straight into
        /// _fileOut, without parsing it. Success clears errMsg and returns true. A missing file or
        /// a failed connection returns false with a message.
        /// </summary>
        public bool GetProducenciFTP(string _fileOut)
        {
            bool result = false;
            Ftp2 ftp = null;
            try
            {
                ftp = new Ftp2();
                ftp.Port = 21;
                ftp.Hostname = this.HostFTP;
                ftp.Username = this.LoginFTP;
                ftp.Password = this.HasloFTP;
                ftp.Passive = this.TryPasywnyFTP;
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.KeepSessionLog = true;

                if (ftp.Connect())
                {
                    var productsReadDir = "/files/manufacturer/csv/prestashop";
                    // The outcome of this directory change is not checked. If the change fails,
                    // the GetFile call below looks in the current directory instead.
                    ftp.ChangeRemoteDir(productsReadDir);
                    // GetFile writes directly to _fileOut, so on success the caller's file holds
                    // the CSV exactly as stored on the server.
                    if (ftp.GetFile("manufacturers_pl.csv", _fileOut))
                    {
                        errMsg = string.Empty;
                        return true;
                    }

                    else
                    {
                        errMsg = string.Format("Błąd podczas pobierania producentów z FTP. Opis: {0}", "Brak pliku manufacturers_pl.csv");
                        return false;
                    }
                }
                else
                {
                    errMsg = string.Format("Błąd podczas połączenia do serwera FTP. Opis: {0}", ftp.LastErrorText);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // result is still false at this point, so an exception returns false with only the
                // exception text in errMsg.
                result = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }

            return result;
        }

        /// <summary>
        /// Saves the manufacturer list to _fileOut as compact JSON from a single, unpaged API call,
        /// or returns the FTP CSV result when czyDaneZFTP is set. Unlike GetProducts there is no
        /// rate-limit wait: a rate-limit reply is handled the same way as a login failure.
        /// </summary>
        public bool GetManufacturers(string _fileOut)
        {
            bool result = false;
            if (czyDaneZFTP)
            {
                return GetProducenciFTP(_fileOut);
            }

            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    // Only one request is made and no page parameters are sent, so everything the
                    // endpoint returns in one reply is what gets saved.
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                    req.Path = "rest/catalog/manufacturers.json?_format=json";
                    Chilkat.HttpResponse resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        List<ManufacturersJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ManufacturersJSON.Class1>>(resp.BodyStr);
                        // A 200 reply containing an empty array counts as failure. In that case
                        // nothing is written and the method returns false with an explanatory
                        // message.
                        if (list != null && list.Count() > 0)
                        {
                            // The list is serialized again from the deserialized objects rather
                            // than saving the raw response body.
                            string output = Newtonsoft.Json.JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.None);
                            File.WriteAllText(_fileOut, output);
                            return true;

                        }
                        else
                        {
                            errMsg = "Błąd przy pobieraniu producentów BigBuy. Opis: Wystąpił błąd podczas serializacji listy producentów lub wynik jest pusty.";
                            return false;
                        }
                    }
                    else
                    {
                        // Non-200 replies and blank bodies end here. The method sets the login
                        // message and returns the result, which is still false.
                        result = false;
                        ErrMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    result = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (Exception ex)
            {
                errMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                return false;
            }

            return result;
        }

        /// <summary>
        /// Builds one stock list from two paged API downloads, simple products first and then
        /// variations, and writes it to _fileOut as XML of List&lt;ProductsStocks&gt;. It always
        /// uses the API, even when czyDaneZFTP is set. It returns true only when both downloads
        /// produced rows.
        /// </summary>
        public bool GetStocks(string _fileOut)
        {
            bool result = false;
            List<ProductsStocks> allStocks = new List<ProductsStocks>();  
            // Each helper reads its entire stock set before returning. A single rate-limit reply
            // adds about 61 minutes to a helper's run.
            List<ProductStocksJSON.Class1> simpleStocks = GetStocksForProductsSimple(token);      
            List<ProductVariantsStockJSON.Class1>  variationStocks = GetStocksForProductsVariations(token);
            // Both lists must be non-null and non-empty. If either download failed or returned
            // nothing, no file is written and the result is false; ErrMsg holds whatever the
            // helper set, if anything.
            if(simpleStocks != null && simpleStocks.Count() > 0  && variationStocks != null && variationStocks.Count() > 0)
            {
                // qty is the sum of quantity over the product's stock entries, converted to
                // decimal. For example, entries of 3, 0 and 5 give 8. A null stocks collection
                // gives 0, and so does an empty one.
                allStocks.AddRange(simpleStocks.Select(x =>  new ProductsStocks { 
                                                                 sku = x.sku, 
                                                 qty =Convert.ToDecimal(x.stocks != null ? x.stocks.Sum(y => y.quantity) : 0)
                                                                 }));
                // Variation rows are mapped the same way and appended after the simple rows. Rows
                // are not merged by sku, so an sku present in both lists produces two rows.
                allStocks.AddRange(variationStocks.Select(x => new ProductsStocks
                                                                {
                                                            sku = x.sku,
                                                qty = Convert.ToDecimal(x.stocks != null ? x.stocks.Sum(y => y.quantity) : 0)
                                                                }));
                // Written with append false, so any earlier stock file at _fileOut is replaced.
                if(allStocks.Count() > 0) { WriteToXmlFile(_fileOut, allStocks, false); result = true; }
            }
            return result;
        }
       
        /// <summary>
        /// Fetches the variation records of one product by id, using the given API key, without any
        /// online instance. It returns the full list on success and an empty list when the reply is
        /// an empty array. Not-found, other failures and exceptions all return null.
        /// </summary>
        public static List<ProductSingleVariantJSON.Rootobject> GetSingleVariant(string apiKey, string idProduct)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            List<ProductSingleVariantJSON.Rootobject> myList = new List<ProductSingleVariantJSON.Rootobject>();
            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    // UseIEProxy makes Chilkat use the system's Internet Explorer proxy settings
                    // for this request.
                    http.UseIEProxy = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", apiKey));
                    // idProduct is inserted into the path exactly as given.
                    req.Path = string.Format("rest/catalog/productvariations/{0}.json?_format=json", idProduct);
                    resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        // Every successful call waits 5 seconds before returning. A caller that
                        // loops over 1000 products therefore spends at least 5000 seconds, about
                        // 83 minutes, in these pauses alone.
                        Thread.Sleep((5000));
                        List<ProductSingleVariantJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleVariantJSON.Rootobject>>(resp.BodyStr);
                        if (list != null && list.Count() > 0)
                        {
                            myList.AddRange(list);
                            return myList;
                        }
                        else return new List<ProductSingleVariantJSON.Rootobject>();
                    }

                    else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                    {
                        // After the wait of about 60.8 minutes, one retry is made, without the
                        // 5-second pause. If the retry is not a 200 with a body, control falls
                        // through to the final return null.
                        System.Threading.Thread.Sleep(3650000);
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            List<ProductSingleVariantJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleVariantJSON.Rootobject>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                myList.AddRange(list);
                                return myList;
                            }
                            else return new List<ProductSingleVariantJSON.Rootobject>();
                        }
                    }
                    else if (resp.StatusText == "Not Found")
                    {
                        // Not-found is recognised by its status text, not its status code. It
                        // returns null, the same value as other failures.
                        return null;
                    }
                }
            }
            catch
            {
                // Any exception, including invalid JSON, is swallowed and reported only as null.
                // No error text is kept, because this static method has no access to ErrMsg.
                return null;
            }

            return null;
        }
        /// <summary>
        /// Fetches one variation by id and returns a one-element list holding only the id and
        /// attributes of the first record in the reply. Unlike GetSingleVariant, a 200 reply with
        /// an empty array gives null rather than an empty list.
        /// </summary>
        public static List<ProductSingleVariationJSON.Rootobject> GetSingleVariation(string apiKey, string idProduct)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            List<ProductSingleVariationJSON.Rootobject> singleVariation = new List<ProductSingleVariationJSON.Rootobject>();
            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", apiKey));
                    req.Path = string.Format("rest/catalog/variation/{0}.json?_format=json", idProduct);
                    resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        Thread.Sleep((5000));
                        List<ProductSingleVariationJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleVariationJSON.Rootobject>>(resp.BodyStr);
                        if (list != null && list.Count() > 0)
                        {
                            // A new Rootobject is built with just two properties, so any other
                            // fields in the reply are dropped. Records after the first are
                            // ignored.
                            singleVariation.Add(new ProductSingleVariationJSON.Rootobject() { attributes = list.FirstOrDefault().attributes, id = list.FirstOrDefault().id });
                            return singleVariation;
                        }
                    }
                    else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                    {
                        // A failed retry after the long wait ends in the final return null. That
                        // is the same value as not-found, so callers cannot tell the two cases
                        // apart.
                        System.Threading.Thread.Sleep(3650000);
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            List<ProductSingleVariationJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleVariationJSON.Rootobject>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                singleVariation.Add(new ProductSingleVariationJSON.Rootobject() { attributes = list.FirstOrDefault().attributes, id = list.FirstOrDefault().id });
                                return singleVariation;
                            }
                        }
                    }
                    else if (resp.StatusText == "Not Found")
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Fetches stock for one variation by id and returns a one-element list with sku, id and
        /// stocks copied from the first record. It never returns null: not-found, other failures
        /// and exceptions all return the empty list. Callers should therefore test Count rather
        /// than null.
        /// </summary>
        public static List<ProductSingleVariantStockJSON.Rootobject> GetSingleAttributeStock(string apiKey, string idProduct)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            List<ProductSingleVariantStockJSON.Rootobject> singleVariation = new List<ProductSingleVariantStockJSON.Rootobject>();
            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", apiKey));
                    req.Path = string.Format("rest/catalog/productvariationsstock/{0}.json?_format=json", idProduct);
                    resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        Thread.Sleep((5000));
                        List<ProductSingleVariantStockJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleVariantStockJSON.Rootobject>>(resp.BodyStr);
                        if (list != null && list.Count() > 0)
                        {
                            // Takes the stocks collection of the first record as it stands. Any
                            // records after the first are ignored.
                            singleVariation.Add(new ProductSingleVariantStockJSON.Rootobject() { sku = list.FirstOrDefault().sku, id = list.FirstOrDefault().id, stocks = list.FirstOrDefault().stocks });
                            return singleVariation;
                        }
                    }
                    else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                    {
                        // Here a rate-limit reply waits only 20 seconds and then calls the method
                        // again from the start. This repeats for as long as the limit reply
                        // continues, with each repeat adding a stack frame and creating a new Http
                        // object. The nested call's result is returned unchanged.
                        System.Threading.Thread.Sleep(20000);
                        return GetSingleAttributeStock(apiKey, idProduct.ToString());
                    }
                    else if (resp.StatusText == "Not Found")
                    {
                        return singleVariation;
                    }
                }
            }
            catch (Exception)
            {
                return singleVariation;
            }

            return singleVariation;
        }

        /// <summary>
        /// Looks up one attribute by id with isoCode=pl and returns a one-element list with
        /// attributeGroup, isoCode, name and id from the first record. Every failure path returns
        /// null.
        /// </summary>
        public static List<ProductSingleAttributeJSON.Rootobject> GetSingleAttribute(string apiKey, string idProduct)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            List<ProductSingleAttributeJSON.Rootobject> singleAttribute = new List<ProductSingleAttributeJSON.Rootobject>();
            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", apiKey));
                    req.Path = string.Format("rest/catalog/attribute/{0}.json?_format=json&isoCode=pl", idProduct);
                    resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        Thread.Sleep((5000));
                        List<ProductSingleAttributeJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleAttributeJSON.Rootobject>>(resp.BodyStr);
                        if (list != null && list.Count() > 0)
                        {
                            // list[0] and FirstOrDefault() read the same element here, because the
                            // list is known to be non-empty at this point.
                            singleAttribute.Add(new ProductSingleAttributeJSON.Rootobject() { attributeGroup = list[0].attributeGroup, isoCode = list[0].isoCode, name = list[0].name, id = list.FirstOrDefault().id });
                            return singleAttribute;
                        }
                    }
                    else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                    {
                        System.Threading.Thread.Sleep(3650000);
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            List<ProductSingleAttributeJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleAttributeJSON.Rootobject>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                singleAttribute.Add(new ProductSingleAttributeJSON.Rootobject() { attributeGroup = list[0].attributeGroup, isoCode = list[0].isoCode, name = list[0].name, id = list.FirstOrDefault().id });
                                return singleAttribute;
                            }
                        }
                    }
                    else if (resp.StatusText == "Not Found")
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Looks up one attribute group by id with isoCode=pl and returns a one-element list with
        /// isoCode, name and id from the first record. A failed unlock, a not-found reply, other
        /// failures and exceptions all return null.
        /// </summary>
        public static List<ProductSingleAttributeGroupJSON.Rootobject> GetSingleAttributeGroup(string apiKey, string idProduct)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            List<ProductSingleAttributeGroupJSON.Rootobject> singleAttributeGroup = new List<ProductSingleAttributeGroupJSON.Rootobject>();
            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", apiKey));
                    req.Path = string.Format("rest/catalog/attributegroup/{0}.json?_format=json&isoCode=pl", idProduct);
                    resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        Thread.Sleep((5000));
                        List<ProductSingleAttributeGroupJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleAttributeGroupJSON.Rootobject>>(resp.BodyStr);
                        if (list != null && list.Count() > 0)
                        {
                            // Only isoCode, name and id are copied into the new object. Other
                            // fields of the reply, and any records after the first, are dropped.
                            singleAttributeGroup.Add(new ProductSingleAttributeGroupJSON.Rootobject() { isoCode = list[0].isoCode, name = list[0].name, id = list.FirstOrDefault().id });
                            return singleAttributeGroup;
                        }
                    }
                    else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                    {
                        System.Threading.Thread.Sleep(3650000);
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            List<ProductSingleAttributeGroupJSON.Rootobject> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductSingleAttributeGroupJSON.Rootobject>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                singleAttributeGroup.Add(new ProductSingleAttributeGroupJSON.Rootobject() { isoCode = list[0].isoCode, name = list[0].name, id = list.FirstOrDefault().id });
                                return singleAttributeGroup;
                            }
                        }
                    }
                    else if (resp.StatusText == "Not Found")
                    {
                        return null;
                    }
                }
                else return null;
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Saves the category taxonomy requested with isoCode=pl as compact JSON from a single,
        /// unpaged call, or returns the FTP CSV result when czyDaneZFTP is set. Replies are handled
        /// as in GetManufacturers: an empty array and any non-200 reply both give false.
        /// </summary>
        public bool GetCategories(string _fileOut)
        {
            bool result = false;
            if (czyDaneZFTP)
            {
                return GetKategorieFTP(_fileOut);
            }

            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.UseIEProxy = true;
                    req.HttpVerb = "GET";
                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    req.AddHeader("Accept ", "application/json");
                    req.AddHeader("Content-type", "application/json");
                    req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                    req.Path = "rest/catalog/taxonomies.json?_format=json&isoCode=pl";
                    Chilkat.HttpResponse resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                    if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                    {
                        List<TaxonomiesJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TaxonomiesJSON.Class1>>(resp.BodyStr);
                        if (list != null && list.Count() > 0)
                        {
                            string output = Newtonsoft.Json.JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.None);
                            // File.WriteAllText replaces any existing content at _fileOut.
                            File.WriteAllText(_fileOut, output);
                            return true;
                        }
                        else
                        {
                            errMsg = "Błąd przy pobieraniu kategorii BigBuy. Opis: Wystąpił błąd podczas serializacji listy kategorii lub wynik jest pusty.";
                            return false;
                        }
                    }
                    else
                    {
                        result = false;
                        ErrMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    result = false;
                    ErrMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (Exception ex)
            {
                errMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                return false;
            }

            return result;
        }

        /// <summary>
        /// Copies category_pl.csv from the fixed categories folder straight into _fileOut.
        /// Connection and error handling follow the same flow as GetProducenciFTP.
        /// </summary>
        public bool GetKategorieFTP(string _fileOut)
        {
            bool result = false;
            Ftp2 ftp = null;
            try
            {
                ftp = new Ftp2();
                ftp.Port = 21;
                ftp.Hostname = this.HostFTP;
                ftp.Username = this.LoginFTP;
                ftp.Password = this.HasloFTP;
                ftp.Passive = this.TryPasywnyFTP;
                ftp.ReadTimeout = 90;
                ftp.ConnectTimeout = 90;
                ftp.KeepSessionLog = true;

                if (ftp.Connect())
                {
                    var productsReadDir = "/files/categories/csv/prestashop";
                    ftp.ChangeRemoteDir(productsReadDir);
                    // On success the CSV is stored unchanged and errMsg is cleared.
                    if (ftp.GetFile("category_pl.csv", _fileOut))
                    {
                        errMsg = string.Empty;
                        return true;
                    }

                    else
                    {
                        errMsg = string.Format("Błąd podczas pobierania producentów z FTP. Opis: {0}", "Brak pliku category_pl.csv");
                        return false;
                    }
                }
                else
                {
                    errMsg = string.Format("Błąd podczas połączenia do serwera FTP. Opis: {0}", ftp.LastErrorText);
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                result = false;
                errMsg = ex.Message;
            }
            finally
            {
                ftp = null;
            }

            return result;
        }

        /// <summary>
        /// Checks that the configured source answers by downloading the manufacturer list into a
        /// temporary file and discarding it. With czyDaneZFTP set, this exercises the FTP login;
        /// otherwise it exercises the API token. When the result is false, ErrMsg holds the reason
        /// recorded by GetManufacturers.
        /// </summary>
        public bool GetCheck()
        {
            string tempFile = System.IO.Path.GetTempFileName();
            bool result = GetManufacturers(tempFile);
            // The temporary file is deleted on both outcomes. GetTempFileName already created it,
            // so it exists even when the download wrote nothing.
            System.IO.File.Delete(tempFile);
            return result;
        }

        /// <summary>
        /// Serializes objectToWrite with XmlSerializer into filePath. With append false the file is
        /// replaced; with true, a second XML document is added after the existing content. Every
        /// call in this file passes false. Serializer and file exceptions reach the caller after
        /// the writer has been closed.
        /// </summary>
        public static void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            TextWriter writer = null;
            try
            {
                // XmlSerializer needs T and every type it contains to be public with a
                // parameterless constructor. The new() constraint checks only T itself, for
                // example List<ProductsStocks>, not its element type.
                var serializer = new XmlSerializer(typeof(T));
                writer = new StreamWriter(filePath, append);
                serializer.Serialize(writer, objectToWrite);
            }
            finally
            {
                // Closing in finally releases the file handle even when Serialize throws. A partly
                // written file can then remain on disk.
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// Asks the API for the images of the product named by _uri, authorising with the key
        /// passed as referer, and downloads the first image into _fileName. The returned list is
        /// always the empty one created at the start, so callers have to check _fileName to see
        /// whether an image arrived.
        /// </summary>
        public static List<ProductImagesJSON.Image> GetZdjecieBigBuy(string _fileName, string _uri, SqlConnection Conn, string _id, string referer)
        {
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            List<ProductImagesJSON.Image> result = new List<ProductImagesJSON.Image>();
            try
            {
                // The using block disposes the Http object on every return path, including the
                // path through the recursive retry.
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.UseIEProxy = true;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", referer));
                        req.Path = string.Format("rest/catalog/productimages/{0}.json", _uri);
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);

                        // A 404 reply returns at once, leaving _fileName as it was.
                        if (resp.StatusCode == 404)
                        {
                            return result;
                        }
                        else if (resp.StatusCode == 429)
                        {
                            // A 429 reply waits 5.5 seconds and starts over with a new call,
                            // repeating until some other status arrives. This Http object stays
                            // open until the nested call returns.
                            System.Threading.Thread.Sleep(5500);
                            return GetZdjecieBigBuy(_fileName, _uri, Conn, _id, referer);

                        }
                        else if (resp.StatusCode == 200 && !string.IsNullOrWhiteSpace(resp.BodyStr))
                        {
                            // The 5.5-second pause follows a successful reply, so callers that
                            // loop over products are spaced at least that far apart.
                            System.Threading.Thread.Sleep(5500);
                            List<ProductImagesJSON.Image> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductImagesJSON.Image>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                // Only the url of the first image is downloaded; any further
                                // images in the reply are ignored.
                                http.Download(list.FirstOrDefault().url, _fileName);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The entry goes to the log the source is registered with, and the source must be
                // registered for WriteEntry to succeed.
                EventLog eventLog = new EventLog();
                eventLog.Source = "Action2osCommerce";
                // The message is logged as an Error entry and the method then returns the empty
                // list, the same as it does for any other status or a failed unlock.
                eventLog.WriteEntry(string.Format("Błąd podczas pobierania zdjęcia od dystrybutora BigBuy. Opis błędu:{0}", ex.Message), EventLogEntryType.Error);
            }
            return result;
        }

        /// <summary>
        /// Downloads all the catalog lists needed to assemble products while it is being
        /// constructed. A property stays null when its download failed or returned nothing.
        /// Construction blocks until every download finishes, which takes at least 5 seconds per
        /// successful page in most getters and about 61 minutes per rate-limit reply.
        /// </summary>
        internal class NecessaryComponentsToBuildProduct
        {
            /// <summary>
            /// Each property holds the full list from one endpoint. The six variant-related
            /// properties stay null unless nowePrzetwarzanie was true.
            /// </summary>
            public List<ImagesJSON.Class1> Images { get; set; }
            public List<ProductInfoJSON.Class1> ProductInfo { get; set; }
            public List<ProductVariantsJSON.Class1> ProductVariants { get; set; }
            public List<ProductVariantsStockJSON.Class1> ProductVariantsStock { get; set; }
            public List<VariationsJSON.Class1> Variations { get; set; }
            public List<ProductStocksJSON.Class1> ProductStocks { get; set; }
            public List<ManufacturersJSON.Class1> Manufacturers { get; set; }
            public List<AttributeGroupsJSON.Class1> AttributeGroups { get; set; }
            public List<AttributesJSON.Class1> Attributes { get; set; }
            public List<ProductsStockAvailableJSON.Class1> ProductsStockAvailable { get; set; }

            /// <summary>
            /// Pages through product images 10000 at a time, as GetProducts does. A failing page
            /// does not discard the earlier pages: ErrMsg is set, the loop ends and the pages
            /// collected so far are returned. Unlike the other paged getters in this class, it does
            /// not pause 5 seconds after each page.
            /// </summary>
            private List<ImagesJSON.Class1> GetImages()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<ImagesJSON.Class1> myList = new List<ImagesJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            // token here is this nested class's own field, which the constructor
                            // sets before calling this method.
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            req.Path = string.Format("rest/catalog/productsimages.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);

                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<ImagesJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ImagesJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }
                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<ImagesJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ImagesJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // howManyProducts is still 0 after this line, so the loop ends and
                                // the partial list is returned rather than null.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    // Reached only when the unlock fails, because the success branch always
                    // returns.
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;

                }
                catch (Exception ex)
                {
                    // An exception, for example from deserializing a malformed page, discards any
                    // pages already collected and returns null.
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Pages through product information with isoCode=pl and waits 5 seconds after each
            /// successful page. For example, 35,000 records take four requests (10000, 10000, 10000
            /// and 5000) and at least 20 seconds of pauses. A failing page returns the partial
            /// list; an exception or a failed unlock returns null.
            /// </summary>
            private List<ProductInfoJSON.Class1> GetProductInfo()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<ProductInfoJSON.Class1> myList = new List<ProductInfoJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            req.Path = string.Format("rest/catalog/productsinformation.json?isoCode=pl&pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                // The pause comes before deserialization, so a page whose JSON
                                // fails to parse still costs 5 seconds before the exception
                                // reaches the catch.
                                Thread.Sleep((5000));
                                List<ProductInfoJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductInfoJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }

                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<ProductInfoJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductInfoJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // The loop ends here with the pages gathered so far. The message
                                // stays in this object's private ErrMsg, not in the online
                                // instance's ErrMsg.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;

                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }

            }

            /// <summary>
            /// Pages through product variations in the same way. For example, exactly 10000
            /// variations need two requests: the second returns an empty array and stops the loop,
            /// provided it comes back as a 200 with a non-blank body.
            /// </summary>
            private List<ProductVariantsJSON.Class1> GetProductVariants()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<ProductVariantsJSON.Class1> myList = new List<ProductVariantsJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            req.Path = string.Format("rest/catalog/productsvariations.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);

                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                // Each successful page, including an empty last one, adds 5
                                // seconds before the next request.
                                Thread.Sleep((5000));
                                List<ProductVariantsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductVariantsJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }

                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<ProductVariantsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductVariantsJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // A failing page stops paging but keeps what has been collected,
                                // so the caller may receive a shorter list than the catalog holds.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Pages through stock per product variation, with the same loop, retry and
            /// partial-result rules as GetProductVariants. The result feeds ProductVariantsStock
            /// when nowePrzetwarzanie is true.
            /// </summary>
            private List<ProductVariantsStockJSON.Class1> GetProductVariantsStock()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<ProductVariantsStockJSON.Class1> myList = new List<ProductVariantsStockJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            req.Path = string.Format("rest/catalog/productsvariationsstock.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            // The request for each page uses the same host, port and TLS setting
                            // as every other API call in this file.
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                Thread.Sleep((5000));
                                List<ProductVariantsStockJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductVariantsStockJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }

                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<ProductVariantsStockJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductVariantsStockJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // Any reply other than success or the rate-limit text ends paging
                                // with this message.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;

                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Pages through variation definitions 10000 at a time, pausing 5 seconds after each
            /// successful page. The result feeds Variations when nowePrzetwarzanie is true.
            /// </summary>
            private List<VariationsJSON.Class1> GetVariations()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<VariationsJSON.Class1> myList = new List<VariationsJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            req.Path = string.Format("rest/catalog/variations.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                Thread.Sleep((5000));
                                List<VariationsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<VariationsJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }

                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<VariationsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<VariationsJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // The loop stops with whatever has been collected; the message
                                // overwrites any earlier message in this object.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;

                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }

            }

            /// <summary>
            /// Pages through product stock 10000 at a time and always runs from the constructor.
            /// Failing pages return a partial list; an exception or a failed unlock returns null.
            /// </summary>
            private List<ProductStocksJSON.Class1> GetProductsStock()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<ProductStocksJSON.Class1> myList = new List<ProductStocksJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            // This endpoint is separate from the handling-days stock endpoints
                            // used by GetStocksForProductsSimple, and its results are kept in
                            // ProductStocks rather than written to a file.
                            req.Path = string.Format("rest/catalog/productsstock.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                Thread.Sleep((5000));
                                List<ProductStocksJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductStocksJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }

                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<ProductStocksJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductStocksJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // The loop ends after this page, and the list gathered so far
                                // becomes ProductStocks.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Fetches the manufacturer list in one unpaged request. Unlike the paged getters, it
            /// returns null for an empty array and for every failure, so Manufacturers is either
            /// the full list or null.
            /// </summary>
            private List<ManufacturersJSON.Class1> GetManufacturersProducts()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                List<ManufacturersJSON.Class1> manufacturers = new List<ManufacturersJSON.Class1>();
                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                        // string.Format with no arguments returns the text unchanged, so the path
                        // is fixed.
                        req.Path = string.Format("rest/catalog/manufacturers.json?_format=json");
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            Thread.Sleep((5000));
                            List<ManufacturersJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ManufacturersJSON.Class1>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                manufacturers.AddRange(list);
                                return manufacturers;
                            }
                        }
                        else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                        {
                            System.Threading.Thread.Sleep(3650000);
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<ManufacturersJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ManufacturersJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    manufacturers.AddRange(list);
                                    return manufacturers;
                                }
                            }
                        }
                        else
                        {
                            // After this message, control reaches the final return null.
                            ErrMsg = "Błędne dane logowania";
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }

                return null;
            }

            /// <summary>
            /// Fetches attribute groups with isoCode=pl in one unpaged request. Returns the list,
            /// or null for an empty array, a failed retry, any other reply or an exception.
            /// </summary>
            private List<AttributeGroupsJSON.Class1> GetAttributeGroups()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                List<AttributeGroupsJSON.Class1> attributeGroups = new List<AttributeGroupsJSON.Class1>();
                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UseIEProxy = true;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                        req.Path = string.Format("rest/catalog/attributegroups.json?_format=json&isoCode=pl");
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            Thread.Sleep((5000));
                            List<AttributeGroupsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AttributeGroupsJSON.Class1>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                attributeGroups.AddRange(list);
                                return attributeGroups;
                            }
                        }
                        else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                        {
                            System.Threading.Thread.Sleep(3650000);
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<AttributeGroupsJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AttributeGroupsJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    attributeGroups.AddRange(list);
                                    return attributeGroups;
                                }
                            }
                        }
                        else
                        {
                            // A non-success reply leaves AttributeGroups null once the constructor
                            // assigns the result.
                            ErrMsg = "Błędne dane logowania";
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }

                return null;
            }

            /// <summary>
            /// Fetches attributes with isoCode=pl in one unpaged request, with the same
            /// null-on-failure rules as GetAttributeGroups. Runs only when nowePrzetwarzanie is
            /// true.
            /// </summary>
            private List<AttributesJSON.Class1> GetAttributes()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                List<AttributesJSON.Class1> attributesGet = new List<AttributesJSON.Class1>();
                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.UseIEProxy = true;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                        req.Path = string.Format("rest/catalog/attributes.json?_format=json&isoCode=pl");
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            Thread.Sleep((5000));
                            List<AttributesJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AttributesJSON.Class1>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                attributesGet.AddRange(list);
                                return attributesGet;
                            }
                        }
                        else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                        {
                            System.Threading.Thread.Sleep(3650000);
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<AttributesJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AttributesJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    attributesGet.AddRange(list);
                                    return attributesGet;
                                }
                            }
                        }
                        else
                        {
                            // This message can overwrite one left by an earlier download in the
                            // same constructor run.
                            ErrMsg = "Błędne dane logowania";
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }

                return null;
            }

            /// <summary>
            /// Pages through available-stock records 10000 at a time. This is the last download in
            /// the constructor, so its message, if any, is what ErrMsg finally holds.
            /// </summary>
            private List<ProductsStockAvailableJSON.Class1> GetProductsStockAvailable()
            {
                Chilkat.Http http;
                Chilkat.HttpRequest req;
                Chilkat.HttpResponse resp;
                int pageSize = 10000;
                int page = 1;
                int howManyProducts = 0;
                List<ProductsStockAvailableJSON.Class1> myList = new List<ProductsStockAvailableJSON.Class1>();

                try
                {
                    http = new Chilkat.Http();
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        do
                        {
                            req = new Chilkat.HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.ReadTimeout = 0;
                            http.UseIEProxy = true;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";
                            req.AddHeader("Accept ", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                            req.Path = string.Format("rest/catalog/productsstockavailable.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                            howManyProducts = 0;
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                Thread.Sleep((5000));
                                List<ProductsStockAvailableJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductsStockAvailableJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }

                            else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                            {
                                System.Threading.Thread.Sleep(3650000);
                                resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                                if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                                {
                                    List<ProductsStockAvailableJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductsStockAvailableJSON.Class1>>(resp.BodyStr);
                                    if (list != null && list.Count() > 0)
                                    {
                                        howManyProducts = list.Count();
                                        myList.AddRange(list);
                                        page++;
                                    }
                                }
                            }
                            else
                            {
                                // A failing page ends paging and returns the partial list, as in
                                // the other paged getters.
                                ErrMsg = "Błędne dane logowania";
                            }
                        } while (howManyProducts == 10000);
                        try
                        {
                            return myList;
                        }
                        catch (Exception ex)
                        {
                            ErrMsg = ex.Message;
                            return null;
                        }
                    }
                    ErrMsg = "Błąd komponentu Chilkat.";
                    return null;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Every getter reads this field when building its Authorization header. It must
            /// therefore be assigned before any of them runs.
            /// </summary>
            private string token = string.Empty;
            /// <summary>
            /// Private to this class and separate from online.ErrMsg. Each getter overwrites it, so
            /// after construction it holds only the last message written.
            /// </summary>
            private string ErrMsg = string.Empty;

            /// <summary>
            /// Runs the downloads one after another on the calling thread. Images, product info,
            /// stock and manufacturers are always fetched; six variant-related lists follow when
            /// nowePrzetwarzanie is true. A failure in one download does not stop the next.
            /// </summary>
            public NecessaryComponentsToBuildProduct(string token, bool nowePrzetwarzanie)
            {
                // Must come first: all ten getters below send this.token as their bearer
                // credential.
                this.token = token;
                this.Images = GetImages();
                this.ProductInfo =  GetProductInfo();
                this.ProductStocks = GetProductsStock();
                this.Manufacturers = GetManufacturersProducts();
                // With nowePrzetwarzanie false the six properties below stay null, so consumers
                // must check them before use.
                if (nowePrzetwarzanie)
                {
                    this.ProductVariants =  GetProductVariants();
                    this.AttributeGroups =  GetAttributeGroups();
                    this.ProductVariantsStock = GetProductVariantsStock();
                    this.Variations =  GetVariations();
                    this.Attributes = GetAttributes();
                    this.ProductsStockAvailable =  GetProductsStockAvailable();
                }
            } 
        }
        /// <summary>
        /// Pages through the handling-days stock of simple products, using the token argument
        /// rather than the field. Errors are written to the online instance's ErrMsg. A failing
        /// page ends paging and returns what was collected; null comes only from a failed unlock or
        /// an exception.
        /// </summary>
        public List<ProductStocksJSON.Class1> GetStocksForProductsSimple(string token)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            int pageSize = 10000;
            int page = 1;
            int howManyProducts = 0;
            List<ProductStocksJSON.Class1>  myList = new List<ProductStocksJSON.Class1>();

            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    do
                    {
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UseIEProxy = true;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                        // Each record's stocks collection is later summed in GetStocks into a
                        // single quantity per sku.
                        req.Path = string.Format("rest/catalog/productsstockbyhandlingdays.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                        howManyProducts = 0;
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            // With 50,000 records this loop makes five full-page requests and then
                            // a sixth. If the sixth comes back as a 200 with an empty array, it
                            // too costs a 5-second pause, for 30 seconds in total.
                            Thread.Sleep((5000));
                            List<ProductStocksJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductStocksJSON.Class1>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                howManyProducts = list.Count();
                                myList.AddRange(list);
                                page++;
                            }
                        }

                        else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                        {
                            System.Threading.Thread.Sleep(3650000);
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<ProductStocksJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductStocksJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }
                        }
                        else
                        {
                            // Paging ends with the rows collected so far. GetStocks still writes
                            // its file if both lists are non-empty, so a partial list can reach
                            // the output.
                            ErrMsg = "Błędne dane logowania";
                        }
                    } while (howManyProducts == 10000);
                    try
                    {
                        return myList;
                    }
                    catch (Exception ex)
                    {
                        ErrMsg = ex.Message;
                        return null;
                    }
                }
                // Reached only when the unlock fails. The message goes to the online instance's
                // ErrMsg, where GetStocks' caller can read it.
                ErrMsg = "Błąd komponentu Chilkat.";
                return null;
            }
            catch (Exception ex)
            {
                ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Pages through the handling-days stock of product variations, with the same rules as
        /// GetStocksForProductsSimple. Its rows are appended after the simple-product rows in
        /// GetStocks.
        /// </summary>
        public List<ProductVariantsStockJSON.Class1> GetStocksForProductsVariations(string token)
        {
            Chilkat.Http http;
            Chilkat.HttpRequest req;
            Chilkat.HttpResponse resp;
            int pageSize = 10000;
            int page = 1;
            int howManyProducts = 0;
            List<ProductVariantsStockJSON.Class1> myList = new List<ProductVariantsStockJSON.Class1>();

            try
            {
                http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    do
                    {
                        req = new Chilkat.HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UseIEProxy = true;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddHeader("Authorization", string.Format("Bearer {0}", token));
                        // Each record's stocks collection is summed in GetStocks, just like the
                        // simple-product stock.
                        req.Path = string.Format("rest/catalog/productsvariationsstockbyhandlingdays.json?pageSize={0}&page={1}&_format=json", pageSize, page);
                        howManyProducts = 0;
                        resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            Thread.Sleep((5000));
                            List<ProductVariantsStockJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductVariantsStockJSON.Class1>>(resp.BodyStr);
                            if (list != null && list.Count() > 0)
                            {
                                howManyProducts = list.Count();
                                myList.AddRange(list);
                                page++;
                            }
                        }

                        else if (resp.StatusText == "Too many request" || resp.BodyStr == "You exceeded the rate limit")
                        {
                            System.Threading.Thread.Sleep(3650000);
                            resp = http.SynchronousRequest("api.bigbuy.eu", 443, true, req);
                            if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                            {
                                List<ProductVariantsStockJSON.Class1> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ProductVariantsStockJSON.Class1>>(resp.BodyStr);
                                if (list != null && list.Count() > 0)
                                {
                                    howManyProducts = list.Count();
                                    myList.AddRange(list);
                                    page++;
                                }
                            }
                        }
                        else
                        {
                            // A failing page ends paging with a partial list and leaves this
                            // message in ErrMsg even if GetStocks later writes the file and
                            // returns true.
                            ErrMsg = "Błędne dane logowania";
                        }
                    } while (howManyProducts == 10000);
                    try
                    {
                        return myList;
                    }
                    catch (Exception ex)
                    {
                        ErrMsg = ex.Message;
                        return null;
                    }
                }
                ErrMsg = "Błąd komponentu Chilkat.";
                return null;
            }
            catch (Exception ex)
            {
                ErrMsg = string.Format("Błąd przy pobieraniu produktów. Opis błędu: {0}", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Row type of the stock XML file: an sku and its summed quantity. It is public and has an
        /// implicit parameterless constructor, which XmlSerializer requires.
        /// </summary>
        public class ProductsStocks
        {
            public string sku { get; set; }
            public decimal qty { get; set; }
        }
    }
}
