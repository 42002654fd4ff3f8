/*
 * Downloads product feeds for a list of shop categories and merges them into one XML file. It also
 * checks that the feed source answers, and separately pulls the paged JSON product offer through a
 * token login into a JSON file. The constructor reads the credentials and one URL per category
 * name from stored settings, and GetProdukty hands those URLs to GetFile. All network work goes
 * through a Chilkat Http object that must be unlocked first; results come back as a bool, with the
 * reason for a failure in ErrMsg. QUASANIAConnector turns each downloaded body into product lists.
 */
using Chilkat;
using ixraLio.ExtensionMethods;
using ixraLio.Helpers;

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;

namespace ixraLio.objekty.online.QUASANIA
{
    class online
    {
        /// <summary>
        /// Set on the failure paths below; GetFile and GetFileCheck never clear it, so it can still
        /// hold an older message after a later success.
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        public class urlToBuild
        {
            public string Name { get; set; }
            public string Url { get; set; }
        }
        private string email = string.Empty;
        private string password = string.Empty;
        private string QUASANIABookShop = string.Empty;
        /// <summary>
        /// Each name is both the settings key read in the constructor and the label used in
        /// GetFile's error message for that feed; QUASANIABookShop is also read into its own field
        /// for GetCheck.
        /// </summary>
        private string[] urlProperties = new[] { "QUASANIAAutomotive", "QUASANIABabyShop",
                                                "QUASANIABikesParts", "QUASANIABookShop",
                                                "QUASANIAEyeWear", "QUASANIAHealthAndBeauty",
                                                "QUASANIAHomeAndGarden", "QUASANIAOutdoorShop",
                                                "QUASANIAPartyShop", "QUASANIAPetShop",
                                                "QUASANIASportsAndCasual", "QUASANIAToys",
                                                "QUASANIABikes" };
        
        /// <summary>
        /// Filled once by the constructor in urlProperties order, so feeds are downloaded and
        /// merged in that order.
        /// </summary>
        private List<urlToBuild> urlToBuilds = new List<urlToBuild>();

        public List<ProduktyJSON.Datum> produkty = new List<ProduktyJSON.Datum>();
        /// <summary>
        /// Reads every value through rejestry.GetRejestry with the same idUstawienia,
        /// _registry_Logowanie and Conn, so all credentials and URLs come from one settings set.
        /// </summary>
        public online(string _registry_Logowanie,string app, string Conn,string idUstawienia)
        {
            email = rejestry.GetRejestry(idUstawienia,_registry_Logowanie, "QUASANIAEmail", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "QUASANIAPassword", true, Conn);
            QUASANIABookShop = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "QUASANIABookShop", true, Conn);

            // Adds one entry per name, so urlToBuilds holds 13 entries after construction.
            foreach(var item in urlProperties)
            {
                urlToBuilds.Add(new urlToBuild()
                {
                    Name=item,
                    Url= rejestry.GetRejestry(idUstawienia, _registry_Logowanie, item, true, Conn)
                });
            }
           
        }
        /// <summary>
        /// Uses the URL list built by the constructor; _file receives the merged XML.
        /// </summary>
        public bool GetProdukty(string file)
        {
            return GetFile(file, urlToBuilds);
        }
        /// <summary>
        /// Downloads each feed into its own temp file, parses it as XML products and collects them,
        /// then writes the combined list to _file. A feed whose Download returns false is skipped
        /// without an error, while an exception on any feed stops the loop and returns false with
        /// nothing written.
        /// </summary>
        public bool GetFile(string _file, List<urlToBuild> urlToBuilds)
        {
            Http http = new Http();
            QUASANIAConnector t = new QUASANIAConnector();
            List<ProduktyWszystko.productsProduct> produktyWszystko = new List<ProduktyWszystko.productsProduct>();
            bool result = false;

            // Every Chilkat call below depends on this unlock; if it fails the method returns
            // false without setting errMsg.
            bool success2 = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success2)
            {
        
                // One Http object is reused for all feeds, and its settings are applied again on
                // each pass.
                foreach (var item in urlToBuilds)
                {
                    try
                    {
                        // GetTempFileName creates an empty file, which Download then overwrites
                        // with the feed.
                        string filePath = Path.GetTempFileName();

                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = false;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UserAgent = webserwisy.UserAgent;
                        http.UseIEProxy = true;

                        if (http.Download(item.Url, filePath))
                        {
                            FileInfo fileInfo = new FileInfo(filePath);
                            // Length / 1024 is integer division done before the Double conversion,
                            // so a 900-byte download gives 0 and is not parsed, while 2048 bytes
                            // gives 2.
                            Double size = fileInfo.Length / 1024;
                            if (size > 0)
                            {
                                List<ProduktyWszystko.productsProduct> produkty = t.PrzetworzWszystko(filePath);
                                var totalCount = produkty.Count();
                                if (produkty != null && produkty.Count > 0)
                                {
                                    produktyWszystko.AddRange(produkty);
                                }
                            }

                            File.Delete(filePath);
                            // Success is marked as soon as any one download works, even if that
                            // file was too small to parse or held no products.
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        errMsg = "Błąd podczas pobierania pliku: " + item.Name + " Opis: " + ex.Message;
                        return false;
                    }

                }

                if (result)
                {
                   
                    // If no feed yielded products, _file is not written and the method still
                    // returns true when a download succeeded.
                    if (produktyWszystko != null && produktyWszystko.Count() > 0)
                    {
                        // From here the outcome of writing the file decides the return value.
                        result = produktyWszystko.WriteXML(_file);
                    }
                }
                return result;
            }
            
            return false;
           
        }
        /// <summary>
        /// Reachability is judged on the QUASANIABookShop setting alone; the downloaded body is thrown
        /// away.
        /// </summary>
        public bool GetCheck()
        {
            // The temp file only gives Download a destination and is deleted once the check
            // returns.
            string temp = Path.GetTempFileName();
            Boolean wynik = GetFileCheck(temp, QUASANIABookShop);
            File.Delete(temp);
            return wynik;

        }
        /// <summary>
        /// Saves _url into _temp and returns Download's own result; the file content is not
        /// inspected.
        /// </summary>
        public bool GetFileCheck(string _temp,string _url)
        {
               Http http = new Http();

            bool success2 = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success2)
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = false;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UserAgent = webserwisy.UserAgent;

                if (http.Download(_url, _temp))
                {
                    return true;
                }
                 return false;
            }
            else
                return false;

        }
        /// <summary>
        /// Logs in with the given credentials, reads the product offer page by page with the
        /// returned bearer token, and saves all pages as one JSON array in _file. Pages ask for 50
        /// items, and the loop continues while a page returns exactly 50: 120 products give pages
        /// 1, 2 and 3 with 50, 50 and 20 items, and the 20 ends the loop.
        /// </summary>
        public bool GetFile2(string _file, string _email, string _password)
        {
            bool result = false;
            Chilkat.Http http = null;
            Chilkat.HttpRequest req = null;
            // ilosc is the item count of the last page read and decides whether another page is
            // fetched; step is the 1-based page number sent in the query.
            int ilosc = 0;
            int step = 1;
            List<ProduktyJSON.Datum> dane = new List<ProduktyJSON.Datum>();
            QUASANIAConnector t = new QUASANIAConnector();
            try
            {
                http = new Chilkat.Http();
                bool success2 = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success2)
                {
                    req = new Chilkat.HttpRequest();
                    http.UserAgent = webserwisy.UserAgent;
                    // Cookies are kept in memory and sent back, so any cookies set by the login
                    // reply go with the later page requests on the same Http object.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.UseIEProxy = true;
                    http.ReadTimeout = 0;

                    req.Charset = "UTF-8";
                    req.HttpVersion = "1.1";
                    //specifying content-type
                    req.AddHeader("Content-type", "application/json");
                    req.Path = "/api/quasania/auth/authenticate";
                    //adding params to http requests
                    req.AddParam("email", _email);
                    req.AddParam("password", _password);
                    //Changing Http method
                    req.HttpVerb = "POST";
                    Chilkat.HttpResponse resp = null;


                    // Port 443 with the true flag makes this an HTTPS request to the fixed host.
                    resp = http.SynchronousRequest("portal.internet-bikes.com", 443, true, req);
                    // Only a 200 reply with a body counts as a successful login; anything else
                    // goes to the authorization error below.
                    if (resp.BodyStr != null && resp.StatusCode == 200)
                    {

                        Authentication authentication = JsonConvert.DeserializeObject<Authentication>(
                                    resp.BodyStr
                                    );
                        // A reply without a token is not treated as an error: the loop is skipped,
                        // result stays true and the write below stores an empty JSON array.
                        if (!string.IsNullOrWhiteSpace(authentication.token))
                        {
                            result = true;
                            do
                            {
                                #region  JSONOTWMOFFER
                                string filePath = Path.GetTempFileName();
                                // Waits one second before every page request, spacing out the
                                // calls to the API.
                                System.Threading.Thread.Sleep(1000);
                                 ///DOWNLOAD  the Quasania offer and save it to file
                                req = new Chilkat.HttpRequest();
                                //Changing Http method
                                req.HttpVerb = "GET";
                                req.Charset = "UTF-8";
                                req.HttpVersion = "1.1";
                                req.AddHeader("Accept ", "application/json");
                                req.AddHeader("Content-type", "application/json");
                                req.AddHeader("Authorization", string.Format("Bearer {0}", authentication.token));
                                // The page number is the only part of the path that changes
                                // between loop passes.
                                req.Path = string.Format("api/quasania/products?limit=50&page={0}", step);

                                Chilkat.HttpResponse resp2 = http.SynchronousRequest("portal.internet-bikes.com", 443, true, req);
                                if (resp.BodyStr != null && resp2.StatusCode == 200)
                                {
                                    // The page body goes through a temp file and is read back
                                    // before parsing; the file is deleted after parsing.
                                    System.IO.File.WriteAllText(filePath, resp2.BodyStr);//zapis pliku JSON
                                    List<ProduktyJSON.Datum> d = t.PrzetworzJSONXML(System.IO.File.ReadAllText(filePath));
                                    ilosc = d.Count();
                                    if (d != null && d.Count() > 0)
                                    {
                                        dane.AddRange(d);
                                    }
                                    File.Delete(filePath);
                                    // step advances only after a page was read, so a page that
                                    // fails is not skipped over.
                                    step++;
                                }
                                else if(resp.BodyStr != null && resp2.StatusCode == 429)//jest zbyt dużo zapytań w jednostce czasu, należy wstrzymać się na 2 min i zapytać po raz kolejny
                                {
                                    System.Threading.Thread.Sleep(120000);
                                    // Retries the same request once after the pause. On another
                                    // failure nothing is added, step stays and ilosc keeps the
                                    // previous count, so the same page is asked for again when
                                    // that count was 50; on page 1 ilosc is still 0, so the loop
                                    // ends and result stays true.
                                    Chilkat.HttpResponse resp3 = http.SynchronousRequest("portal.internet-bikes.com", 443, true, req);
                                    if (resp3.BodyStr != null && resp3.StatusCode == 200)
                                    {
                                        System.IO.File.WriteAllText(filePath, resp3.BodyStr);//zapis pliku JSON
                                        List<ProduktyJSON.Datum> d = t.PrzetworzJSONXML(System.IO.File.ReadAllText(filePath));
                                        ilosc = d.Count();
                                        if (d != null && d.Count() > 0)
                                        {
                                            dane.AddRange(d);
                                        }
                                        File.Delete(filePath);
                                        step++;
                                    }
                                }
                                else
                                {
                                    // ilosc is reset on this path, so an error ends the paging
                                    // loop.
                                    errMsg ="Błąd podczas pobierania oferty od QUASANIA. Opis: " +resp2.LastErrorText+" Kod błędu: "+ resp2.StatusCode; 
                                    result = false;
                                    ilosc = 0;
                                }
                                #endregion
                            } while (ilosc == 50);
                        }else
                        {
                            // Clears any earlier message so the empty-token case reads as a plain
                            // success.
                            errMsg = string.Empty; 
                            result = true;
                        }
                    }
                    else
                    {
                        errMsg = "Błąd podczas autoryzacji do serwisu QUASANIA. Opis: " + resp.StatusText + " Kod błędu: " + resp.StatusCode;
                        result = false;
                    }
                    // Runs only when authentication and every page request succeeded; a failed
                    // write sets result to false.
                    if (result)
                    try
                    {
                        // Serializes the merged pages with Json.NET, replacing any existing
                        // content of _file.
                        System.IO.File.WriteAllText(_file, JsonConvert.SerializeObject(dane));
                        result = true;
                    }catch(Exception ex)
                    {
                        ErrMsg = ex.Message;
                        result = false;
                    }
                }
                else
                {
                    result =false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                // Catches any exception from the requests, JSON deserialization or file access and
                // reports its message as the reason.
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                http = null;
                req = null;
            }
            return result;
        }
        /// <summary>
        /// Json.NET fills these properties from the login reply's token and valid_until fields,
        /// matching names without regard to case.
        /// </summary>
        public class Authentication {
            public string token { get; set; }
            public int valid_until { get; set; }
        }
    }
}
