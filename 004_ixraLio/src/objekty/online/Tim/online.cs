/*
 * Talks to one GraphQL service at Endpoint on behalf of a single shop. It logs in with API and web
 * credentials read from the registry in the constructor, keeps the token in a static per-shop
 * cache, and downloads categories, stock, price lists, product feeds, product details and photo
 * lists into files the caller names. Each request follows the same order: build a Request.Input,
 * clear and set the X-Api-Token header on the static Eksport.SendHelperREST, POST, pause for Sleep
 * milliseconds, then deserialize into a Response type. Linked files are fetched through
 * Eksport.SendHelper.DoRequest with ExtendWaitingTime raised around the call. Many methods report
 * failure by returning false and setting ErrMsg.
 */
using CsvHelper;
using CsvHelper.Configuration;
using emo.Context;
using bralaVik;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ixraLio.objekty.online.Tim
{
    /// <summary>
    /// One instance is bound to one shop id (sklep) and its registry settings, but the token cache,
    /// the lock and Sleep are static and therefore shared by every instance.
    /// </summary>
    public class online
    {
        /// <summary>
        /// Cache entry pairing a shop id with its last login token and the local time after which
        /// GetToken logs in again.
        /// </summary>
        public class CheckToken
        {
            public string SklepId { get; set; }

            public string Token { get; set; }

            /// <summary>
            /// Compared with DateTime.Now, so it is local time; it is set 29 minutes ahead of each
            /// successful login.
            /// </summary>
            public DateTime Expires { get; set; }
        }

        /// <summary>
        /// Static, so changing it redirects the requests of every instance, including Login.
        /// </summary>
        public static string Endpoint = "https://www.tim.pl/graphql";
        private string login;
        private string klucz;
        private int limit;
        private string app;
        private string sklep;
        private bool CustomerImage;
        /// <summary>
        /// Pause in milliseconds after each request. It is static and is overwritten by every
        /// constructor, so the last instance created sets the delay for all of them; 0 means no
        /// pause.
        /// </summary>
        public static int Sleep = 0;
        /// <summary>
        /// When true, GetProdukty returns the result of GetProduktyNowaMetoda instead of walking
        /// categories.
        /// </summary>
        private bool NowaMetoda;

        private readonly string ConnStrEmo;

        /// <summary>
        /// The token cache is static and keyed by SklepId, so every instance for the same shop
        /// shares one entry. GetToken synchronises access to the List through tokenLock, since
        /// GetProduct calls it from parallel loops.
        /// </summary>
        public static List<online.CheckToken> currentToken = new List<online.CheckToken>();

        /// <summary>
        /// Guards currentToken and, in GetProduct, the header-set-then-POST sequence on the static
        /// REST helper. C# locks are reentrant, so GetToken taking this lock again while GetProduct
        /// already holds it does not deadlock.
        /// </summary>
        private static readonly object tokenLock = new object();

        /// <summary>
        /// Holds the message of the latest failure; successful calls do not clear it, so it can
        /// hold a message from an earlier call.
        /// </summary>
        public string ErrMsg { get; private set; }

        /// <summary>
        /// Pobiera token logowania do API, lub informację o błędzie logowania.
        /// </summary>
        /// <param name="force">Wymuszone ponowne logowanie i wygenerowanie nowego tokena.</param>
        /// <returns></returns>
        private string GetToken(bool force=false)
        {
            string result = string.Empty;


            lock (tokenLock)
            {
            // Recreates the list if something set the public static field to null, so the lookup
            // below never runs on null.
            if (currentToken == null)
                currentToken = new List<CheckToken>();

            var currentToke = currentToken.Where(a => a.SklepId == sklep).FirstOrDefault();

            // Reuses the cached token only when not forced and still within its 29-minute window.
            // With force = true a new login always happens, even if the cached token is fresh.
            if (!force && currentToke !=null && currentToke.Expires > DateTime.Now)
            {
                result = currentToke.Token;
            }
            else
            {
                // Login runs while the lock is held, so parallel callers for an expired token wait
                // here and then find the refreshed entry instead of logging in again.
                var rlogin = Login();

                if (rlogin.result)
                {
                    result = rlogin.Token;

                    if (currentToke != null)
                    {
                        currentToke.Token = rlogin.Token;
                        // The existing entry is updated in place, so there is at most one entry
                        // per shop. A failed login returns an empty string and leaves any old
                        // entry untouched.
                        currentToke.Expires = DateTime.Now.AddMinutes(29);
                    }
                    else
                    {
                        currentToken.Add(new online.CheckToken() { SklepId = sklep, Token = rlogin.Token, Expires = DateTime.Now.AddMinutes(29) });
                    }
                }
                else
                    return string.Empty;
            }
            }

            
            return result;
        }

        /// <summary>
        /// Escapes backslashes before quotes so that a value can sit inside a double-quoted GraphQL
        /// string. The order matters: escaping quotes first would double the backslash just added.
        /// For example, a"b\ becomes a\"b\\. A null value becomes an empty string.
        /// </summary>
        private static string EscapeGraphQL(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Outcome of Login: result is true only when the response carried a login object, and
        /// Token is then its token. Otherwise Msg explains the failure.
        /// </summary>
        public class ResultLogin
        {
            public bool result { get; set; }

            public string Msg { get; set; }

            public string Token { get; set; }
        }

        private string webUser = string.Empty;

        private string webPwd = string.Empty;

        private string listaDostepnosci = string.Empty;

        /// <summary>
        /// Reads every setting for shop idUstawienia through rejestry.GetRejestry, using the given
        /// registry name and connection string. Conn is also kept for the database work in
        /// GetProdukty and GetImages.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.app = app;

            sklep = idUstawienia;

            limit = 0;

            ConnStrEmo = Conn;

            webUser = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimWebUser", true, Conn);

            webPwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimWebPwd", true, Conn);

            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimLogin", true, Conn);

            klucz = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimKlucz", true, Conn);

            // A missing or non-numeric value leaves limit at 0, which GetProdukty turns into a
            // batch size of 50.
            int.TryParse(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimLimit", true, Conn), out limit);

            // The comparison ignores case, so "True" and "TRUE" both enable it; any other text
            // disables it.
            CustomerImage = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimCustomerImage", true, Conn).ToLower() == "true" ? true : false;

            // TryParse writes into the static Sleep, resetting it to 0 when the value does not
            // parse.
            int.TryParse(rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimSleep", true, Conn), out Sleep);

            NowaMetoda= rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimNowaMetoda", true, Conn).ToLower() == "true" ? true : false;

            // Comma-separated shipping values. GetProduktyParametry skips products whose shipping
            // field equals one of them.
            listaDostepnosci= rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TimDostepnosc", true, Conn);
        }

        /// <summary>
        /// Sends the login mutation without an X-Api-Token header, since ClearHeaders runs first.
        /// It never throws: exceptions become Msg with result false.
        /// </summary>
        private ResultLogin Login()
        {
            var result = new ResultLogin() { Msg = string.Empty, result = false, Token = string.Empty };

            try
            {


                var rq = new objekty.online.Tim.Request.Input();

                rq.operationName = null;
                // All four credentials are escaped because they are placed inline in the query
                // text rather than passed as GraphQL variables.
                rq.query = "mutation { login(apiUsername: \"" + EscapeGraphQL(login) +
                    "\" apiPassword: \"" + EscapeGraphQL(klucz) + "\" webUsername: \"" + EscapeGraphQL(webUser) + "\" webPassword: \"" + EscapeGraphQL(webPwd) + "\") { token } }";
                rq.variables = null;

                Eksport.SendHelperREST.ClearHeaders();

                var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", false, true, "", 0);

                // The pause comes before parsing, so every login attempt is throttled, including
                // failed ones.
                Thread.Sleep(Sleep);

                var loginResult = JsonConvert.DeserializeObject<objekty.online.Tim.Response.Login.Rootobject>(rs);

                // Success requires data.login to be present. A response with a null token still
                // counts as success, and that null token goes into the cache.
                if (loginResult != null && loginResult.data != null && loginResult.data.login != null)
                {
                    result.result = true;
                    result.Token = loginResult.data.login.token;
                }
                else
                {
                    result.result = false;

                    // The same body is parsed a second time as an error document; the messages of
                    // all errors are joined with commas. When no errors array exists, a fixed
                    // generic message is used.
                    var err = JsonConvert.DeserializeObject<objekty.online.Tim.Response.Error.Rootobject>(rs);

                    if (err != null && err.errors != null)
                        result.Msg = string.Join(",", err.errors.Select(a => a.message));
                    else
                        result.Msg = "Wystąpił błąd podczas logowania.";
                }


            }
            catch(Exception ex)
            {
                // Network or JSON failures end up here, so callers always get a ResultLogin and
                // never an exception.
                result.Msg = ex.Message;
                result.result = false;
            }

            return result;
        }

        /// <summary>
        /// Always performs a fresh login and returns true only if it succeeds. On success it stores
        /// the token in the shared cache the same way GetToken does; on failure it copies the login
        /// message to ErrMsg.
        /// </summary>
        public bool GetCheck()
        {
            bool result = true;

            var login = Login();

            if (login.result)
            {
                result = true;

                // Unlike GetToken, this lookup and update run without tokenLock.
                var currentToke = currentToken.Where(a => a.SklepId == sklep).FirstOrDefault();

                if (currentToke != null)
                {
                    currentToke.Token = login.Token;
                    currentToke.Expires = DateTime.Now.AddMinutes(29);
                }
                else
                {
                    currentToken.Add(new online.CheckToken() { SklepId = sklep, Token = login.Token, Expires = DateTime.Now.AddMinutes(29) });
                }

                
            }
            else
            {
                result = false;
                ErrMsg = login.Msg;
            }


            return result;
        }

        /// <summary>
        /// Writes the raw JSON response of the category-tree query to _file without parsing it. It
        /// returns false only when login fails, and it does not set ErrMsg in that case.
        /// </summary>
        public bool GetKategorie(string _file)
        {
            var rq = new objekty.online.Tim.Request.Input();

            rq.operationName = null;
            rq.query = "query{  category{ _id name subcategories{ _id  name subcategories{ _id  name } } } }";
            rq.variables = null;


            var token = GetToken(true);

            if (!string.IsNullOrEmpty(token))
            {


                Eksport.SendHelperREST.ClearHeaders();
                // This second GetToken call is not forced. It returns the token the forced call
                // just cached, because that entry is valid for another 29 minutes.
                Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                System.Threading.Thread.Sleep(Sleep);

                // Any existing file is overwritten, even if the response is an error body or null.
                File.WriteAllText(_file, rs);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Asks the service for a stock file URL and then downloads that file to _file. Exceptions
        /// are caught and turned into false plus ErrMsg, so backgroundWorker is not used here.
        /// </summary>
        public bool GetStany(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            try
            {
                

                var rq = new objekty.online.Tim.Request.Input();

                rq.operationName = null;
                rq.query = "query { inventory { stock_file_url } }";
                rq.variables = null;

                var token = GetToken(true);

                if (!string.IsNullOrEmpty(token))
                {


                    Eksport.SendHelperREST.ClearHeaders();
                    Eksport.SendHelperREST.SetHeader("X-Api-Token", token);

                    var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                    System.Threading.Thread.Sleep(Sleep);

                    var converted = JsonConvert.DeserializeObject<objekty.online.Tim.Response.Inventory.Rootobject>(rs);

                    // A reply whose URL field holds this fixed text is treated as a login error.
                    // This check reads data.inventory without null checks, so a body missing those
                    // objects throws and ends in the catch below.
                    if (converted != null && converted.data.inventory.stock_file_url != "Brak uprawnień")
                    {
                        // The longer wait applies only while the file download runs; it is
                        // switched off again on both outcomes.
                        Eksport.SendHelper.ExtendWaitingTime = true;

                        var r = Eksport.SendHelper.DoRequest(converted.data.inventory.stock_file_url, _file);

                        if (r)
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            return true;
                        }
                        else
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            ErrMsg = Eksport.SendHelper.LastError;
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd logowania";
                        return false;
                    }
                }
                else
                {
                    ErrMsg = "Błąd logowania";
                    return false;
                }
            }
            catch (Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Same flow as GetStany for the price-list link, but with null checks on each level of the
        /// response and without a try/catch. An exception from the POST or the download therefore
        /// reaches the caller.
        /// </summary>
        public bool GetCeny(string _file)
        {
                var token = GetToken(true);

                if (!string.IsNullOrEmpty(token))
                {
                    var rq = new objekty.online.Tim.Request.Input();

                    rq.operationName = null;
                    rq.query = "query { priceList { link } }";
                    rq.variables = null;

                    Eksport.SendHelperREST.ClearHeaders();
                    Eksport.SendHelperREST.SetHeader("X-Api-Token", token);

                    var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                    System.Threading.Thread.Sleep(Sleep);

                    var converted = JsonConvert.DeserializeObject<objekty.online.Tim.Response.PriceList.Rootobject>(rs);

                    // The fixed no-permission text in place of a link is reported as a login
                    // error, like a missing link.
                    if (converted != null && converted.data != null && converted.data.pricelist != null && converted.data.pricelist.link != "Brak uprawnień")
                    {
                        Eksport.SendHelper.ExtendWaitingTime = true;

                        var r = Eksport.SendHelper.DoRequest(converted.data.pricelist.link, _file);

                        if (r)
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            return true;
                        }
                        else
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            ErrMsg = Eksport.SendHelper.LastError;
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd logowania";
                        return false;
                    }
                }
                else
                {
                    ErrMsg = "Błąd logowania";
                    return false;
                }
        }

        /// <summary>
        /// Collects full product records for one category by paging through its product list and
        /// fetching each product by SKU. Each record is tagged with CategoryPath. Errors on a page
        /// or a product are swallowed, so the result holds whatever succeeded, possibly nothing.
        /// </summary>
        BlockingCollection<objekty.online.Tim.Response.Product.Product> GetProduct(int category, string CategoryPath)
        {
            int counter = 1;
            int id = 1;

            string product = string.Empty;

            // Forces a new login once per category. The token is later read back cached inside the
            // lock for every request.
            var token = GetToken(true);

            var lProdukty = new BlockingCollection<objekty.online.Tim.Response.Product.Product>();

            do
            {
                try
                {
                    var rq = new objekty.online.Tim.Request.Input();

                    rq.operationName = null;
                    // The category id is an int and the page is the loop counter, so neither needs
                    // escaping.
                    rq.query = "{  categoryProducts(id: " + category.ToString() + ", pageSize: _100, currentPage: "+id.ToString()+") {  products { _id name sku }  total pages } }";
                    rq.variables = null;

                    // The static helper keeps the header between SetHeader and POST. Holding the
                    // lock stops another Parallel.ForEach branch from clearing or replacing the
                    // header in between.
                    lock (tokenLock)
                    {
                        Eksport.SendHelperREST.ClearHeaders();
                        Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                        product = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);
                    }

                    System.Threading.Thread.Sleep(Sleep);

                    var converted = JsonConvert.DeserializeObject<objekty.online.Tim.Response.CategoryProduct.Rootobject>(product);

                    if (converted != null && converted.data != null && converted.data.categoryProducts != null)
                    {
                        // The page count is recomputed from total on every page. For example,
                        // total = 250 gives 250 / 100 + 1 = 3 pages, and total = 200 also gives 3,
                        // so one extra page is requested. If the first page fails, counter stays 1
                        // and the loop stops after it.
                        counter = converted.data.categoryProducts.total / 100 + 1;

                        if (converted.data.categoryProducts.products.Count() > 0)
                        {
                            // One extra request per product, each followed by Sleep, so a page of
                            // 100 products costs 100 requests plus the page request.
                            foreach (var pr in converted.data.categoryProducts.products.ToList())
                            {
                                try
                                {
                                    var rq2 = new objekty.online.Tim.Request.Input();

                                    rq2.operationName = null;
                                    rq2.query = "query{ product(id: \"" + EscapeGraphQL(pr.sku) +
                                        "\"){ _id  name sku ean ref_num can_be_returned default_image available package_size " +
                                        " series { name } " +
                                        " price{ value label } stock{ qty  unit } manufacturer{ name price{ value label } } main_category{ name _id } " +
                                        " attributes_block{ label  value }  shipping { type, time } }   } ";
                                    rq2.variables = null;

                                    string product2;
                                    lock (tokenLock)
                                    {
                                        Eksport.SendHelperREST.ClearHeaders();
                                        Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());
                                        product2 = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq2), "utf-8", true, true, "", 0);
                                    }

                                    System.Threading.Thread.Sleep(Sleep);

                                    var converted2 = JsonConvert.DeserializeObject<objekty.online.Tim.Response.Product.Rootobject>(product2);

                                    // Only products with a non-empty _id are kept. Failures on one
                                    // product are skipped without stopping the rest of the page.
                                    if (converted2 != null && converted2.data != null && converted2.data.product != null && !string.IsNullOrEmpty(converted2.data.product._id))
                                    {
                                        converted2.data.product.CategoryPath = CategoryPath;
                                        lProdukty.Add(converted2.data.product);
                                    }
                                }
                                catch(Exception)
                                {

                                }
                                
                            }
                        }
                    }
                }
                catch(Exception)
                {

                }

                // Advances the page even after a failed request, so a bad page is skipped rather
                // than retried.
                id++;


            } while (counter >= id);

            return lProdukty;
        }


        /// <summary>
        /// Requests the product feed URL and downloads that file to _file unchanged. It uses the
        /// cached token without forcing a login, and it needs HTTP 200 from the helper before
        /// parsing.
        /// </summary>
        public bool GetProduktyNowaMetoda(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = false;

            try
            {
                var rq = new objekty.online.Tim.Request.Input();

                rq.operationName = null;
                rq.query = "{ productsFeed{ products_feed_file_url } }";
                rq.variables = null;

                Eksport.SendHelperREST.ClearHeaders();
                // If no token is cached and login fails, GetToken returns an empty string, and the
                // request goes out with an empty header.
                Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                System.Threading.Thread.Sleep(Sleep);

                // On a non-200 status the method returns false, and ErrMsg carries the response
                // body the helper last received.
                if (rs != null && Eksport.SendHelperREST.LastStatusCode == 200)
                {
                    var converted = JsonConvert.DeserializeObject<objekty.online.Tim.Response.ProductsListNewMethod.Rootobject>(rs);

                    if (converted != null && converted.data.productsFeed != null && converted.data.productsFeed.products_feed_file_url != "Brak uprawnień")
                    {
                        Eksport.SendHelper.ExtendWaitingTime = true;

                        var r = Eksport.SendHelper.DoRequest(converted.data.productsFeed.products_feed_file_url, _file);

                        if (r)
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            return true;
                        }
                        else
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            ErrMsg = string.Format("Bład podczas pobierania linku do produktów z nowej metody. Opis: {0}", Eksport.SendHelper.LastError);
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd podczas podczas pobierania produktów z nowej metody. Opis: Brak uprawnień";
                        return false;
                    }   
                }
                else
                {
                    ErrMsg = string.Format("Błąd podczas podczas pobierania produktów z nowej metody. Opis: {0}", Eksport.SendHelperREST.LastResponseBody);
                    result = false;
                }
            }
            catch(Exception ex)
            {
                ErrMsg = string.Format("Wystąpił wyjątek podczas pobierania produktów z nowej metody. Opis: {0}", ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Downloads the product feed CSV to _file, parses it, then asks the service for the
        /// reference number and attributes of each distinct SKU. It writes those parameters as JSON
        /// back into the same _file.
        /// </summary>
        public bool GetProduktyParametry(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = false;

            try
            {
                // An empty setting still yields one element, the empty string. Rows whose shipping
                // is an empty string are then excluded as well.
                var listaDostepnosciTIM = listaDostepnosci.Split(',').ToList();

                Eksport.SendHelperREST.ClearHeaders();
                // The header is set here from the cached token. It is cleared and set again for
                // each SKU query below.
                Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                var rq = new objekty.online.Tim.Request.Input();

                rq.operationName = null;
                rq.query = "{ productsFeed{ products_feed_file_url } }";
                rq.variables = null;

                var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);
                
                System.Threading.Thread.Sleep(Sleep);

                if (rs != null && Eksport.SendHelperREST.LastStatusCode == 200)
                {
                    var converted = JsonConvert.DeserializeObject<objekty.online.Tim.Response.ProductsListNewMethod.Rootobject>(rs);

                    if (converted != null && converted.data.productsFeed != null && converted.data.productsFeed.products_feed_file_url != "Brak uprawnień")
                    {
                        Eksport.SendHelper.ExtendWaitingTime = true;
                        //Pobranie link do produktów
                        var r = Eksport.SendHelper.DoRequest(converted.data.productsFeed.products_feed_file_url, _file);

                        if (r)
                        {
                            //Otwarcie pliku CSV i wygenerowanie kolekcji klasy
                            GetToken(true);

                            NewConnector csvConn = new NewConnector();

                            var descErr = string.Empty;
                            bool csvOut = false;
                            // The forced GetToken call just before this starts the per-SKU loop
                            // with a freshly issued token. csvOut set to true by the parser means
                            // the file could not be processed, and descErr is appended to the
                            // message.
                            List<objekty.online.Tim.DuzyCSVNowaMetoda.Produkty> csvResult  = csvConn.PrzetworzDuzyCSV(_file, ref descErr, ref csvOut);

                            if (csvOut)
                            {
                                ErrMsg = string.Format("Błąd podczas przetwarzania pliku {0}.{1}", _file, descErr);
                                return false;
                            }

                            if(csvResult != null && csvResult.Count() > 0)
                            {
                                // SKUs are deduplicated, blanks are dropped, and so are rows whose
                                // shipping matches an entry of listaDostepnosciTIM. For example,
                                // with the setting "A,B", a row with shipping "B" is skipped.
                                List<objekty.online.Tim.Response.ProductsParamsNewMethod.Product> lProduktyParams = new List<Response.ProductsParamsNewMethod.Product>(); 

                                //Generowanie listy unikalnych SKU
                                var produktySKUUnikalne = csvResult.Where(x=>!String.IsNullOrWhiteSpace(x.SKU) && !listaDostepnosciTIM.Contains(x.shipping)).Select(x => x.SKU).Distinct().ToList();

                                string sku = string.Empty;

                                //Endpoint graphql pobierający parametry produktu
                                foreach(var produkt in produktySKUUnikalne)
                                {
                                    // Kept outside the try so the catch below can name the SKU
                                    // that failed.
                                    sku = produkt.ToString();

                                    try
                                    {
                                        var rqparams = new objekty.online.Tim.Request.Input();

                                        rqparams.operationName = null;
                                        rqparams.query = "query{ product(id: \"" + EscapeGraphQL(produkt.ToString()) + "\"){ sku ref_num " +
                                            " attributes_block{ label  value } " +
                                            "}   } ";
                                        rqparams.variables = null;

                                        Eksport.SendHelperREST.ClearHeaders();
                                        Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                                        var rsparams = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rqparams), "utf-8", true, true, "", 0);

                                        // Responses without status 200 are skipped silently. Sleep
                                        // runs only after successful responses in this loop.
                                        if (rsparams != null && Eksport.SendHelperREST.LastStatusCode == 200)
                                        {
                                            System.Threading.Thread.Sleep(Sleep);

                                            var convertedparams = JsonConvert.DeserializeObject<objekty.online.Tim.Response.ProductsParamsNewMethod.Rootobject>(rsparams);

                                            if (convertedparams != null && convertedparams.data != null && convertedparams.data.product != null && !string.IsNullOrEmpty(convertedparams.data.product.sku))
                                            {
                                                lProduktyParams.Add(new objekty.online.Tim.Response.ProductsParamsNewMethod.Product()
                                                {
                                                    sku = convertedparams.data.product.sku,
                                                    ref_num = convertedparams.data.product.ref_num,
                                                    attributes_block = convertedparams.data.product.attributes_block
                                                });
                                            }
                                        }
                                    } 
                                    catch (Exception ex)
                                    {
                                        // Only the last failure message survives. The loop
                                        // continues and the method still returns true.
                                        ErrMsg = string.Format("Błąd podczas pobierania danych parametrów do produktu: {1}. Opis: {0}", ex.Message, sku);
                                    }
                                }

                                // Only when at least one product was read does the JSON replace
                                // the downloaded CSV in _file; otherwise _file keeps the raw feed.
                                if (lProduktyParams!= null && lProduktyParams.Count() > 0)
                                    File.WriteAllText(_file, Newtonsoft.Json.JsonConvert.SerializeObject(lProduktyParams));
                            }
                            // Reached even when the CSV held no rows, so success means the feed
                            // was downloaded and parsed, not that parameters were found.
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            return true;
                        }

                        else
                        {
                            Eksport.SendHelper.ExtendWaitingTime = false;
                            ErrMsg = string.Format("Bład podczas pobierania linku do produktów z nowej metody. Opis: {0}", Eksport.SendHelper.LastError);
                            return false;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd podczas podczas pobierania produktów z nowej metody. Opis: Brak uprawnień";
                        return false;
                    }   
                }
                else
                {
                    ErrMsg = string.Format("Błąd podczas podczas pobierania produktów z nowej metody. Opis: {0}", Eksport.SendHelperREST.LastResponseBody);
                    result = false;
                }
            }
            catch(Exception ex)
            {
                ErrMsg = string.Format("Wystąpił wyjątek podczas pobierania produktów z nowej metody. Opis: {0}", ex.Message);
                result = false;
            }

            return result;
        }
 
        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            // With the new method on, the feed download result is returned.
            if(NowaMetoda)
            {
                return GetProduktyNowaMetoda(backgroundWorker, _file);
            }

            var rq = new objekty.online.Tim.Request.Input();

            rq.operationName = null;
            rq.query = "query{  category{ _id name subcategories{ _id  name subcategories{ _id  name } } } }";
            rq.variables = null;

            // The forced login checks the credentials before anything else. The later unforced
            // call reuses that token.
            var token = GetToken(true);

            if (!string.IsNullOrEmpty(token))
            {
                Eksport.SendHelperREST.ClearHeaders();
                Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                var cat = JsonConvert.DeserializeObject<objekty.online.Tim.Response.Category.Rootobject>(rs);

                var lProdukty = new BlockingCollection<objekty.online.Tim.Response.Product.Product>();

                System.Threading.Thread.Sleep(Sleep);

                List<online.Category> lCategory = new List<Category>();

                // The batch size falls back to 50 when TimLimit is missing, zero or negative.
                var limit2 = limit > 0 ? limit : 50;

                using (dcDataContext emo = new dcDataContext(ConnStrEmo))
                {
                    // Loads up to limit2 exported categories of this shop for a fixed distributor
                    // id, oldest modification first. The shop id is passed as a parameter, while
                    // the two numbers are formatted into the SQL text.
                    lCategory = emo.ExecuteQuery<online.Category>(string.Format("Select TOP {0} * from kategorie Where kat_Dystrybutor={1} and kat_Sklep=@p0 and kat_Eksport=1 Order by kat_Modyfikacja",limit2, 239), sklep).ToList();
                }

                if (cat != null && cat.data != null)
                {
                    foreach (var c in cat.data.category)
                    {
                        // Subcategories of each top category are processed in parallel; lProdukty
                        // is a BlockingCollection, so concurrent Add calls are allowed.
                        Parallel.ForEach(c.subcategories.ToList(), subcat =>
                        {
                            // Second-level categories without children are fetched directly,
                            // without checking lCategory. Only third-level categories are filtered
                            // by the database selection.
                            if (subcat.subcategories == null)
                            {
                                string CategoryPath = $@"{c.name.Trim()}\{subcat.name.Trim()}";
                                var p = GetProduct(subcat._id, CategoryPath);

                                if(p!=null && p.Count>0)
                                {
                                    foreach (var p2 in p)
                                    {
                                        lProdukty.Add(p2);
                                    }
                                }
                            }
                            else
                            {
                                foreach (var subcat2 in subcat.subcategories)
                                {
                                    string CategoryPath = $@"{c.name.Trim()}\{subcat.name.Trim()}\{subcat2.name.Trim()}";

                                    // The path "Top\Sub\Leaf" goes through
                                    // HashKategoriaSplitterStatic and plik.HashString, and the
                                    // result must equal kat_Symbol of a loaded row for the leaf to
                                    // be fetched.
                                    var md5 = objekty.AB.plik.HashString(objekty.baza.przetwarzanie.HashKategoriaSplitterStatic(CategoryPath, '\\'));

                                    var isFound = lCategory.Where(a => a.kat_Symbol == md5).FirstOrDefault();

                                    // Leaves beyond the TOP limit2 batch are not found here and
                                    // are skipped in this run.
                                    if (isFound != null && isFound.kat_Eksport.GetValueOrDefault())
                                    {

                                        var p = GetProduct(subcat2._id,CategoryPath);

                                        if (p != null && p.Count > 0)
                                        {
                                            foreach (var p2 in p)
                                            {
                                                lProdukty.Add(p2);
                                            }
                                        }
                                    }

                                }
                            }
                        });

                    }

                    // Stamps every loaded category with the current time. Because the query orders
                    // by kat_Modyfikacja, the next run picks the categories that were not stamped,
                    // rotating through them in batches of limit2.
                    using (dcDataContext emo = new dcDataContext(ConnStrEmo))
                    {
                        foreach(var category in lCategory)
                        {
                            emo.ExecuteCommand("Update kategorie set kat_Modyfikacja=GetDate() Where kat_Id=@p0", category.kat_Id);
                        }
                    }
                }

                // Written even when the category response could not be parsed; the file then holds
                // an empty JSON array.
                File.WriteAllText(_file, JsonConvert.SerializeObject(lProdukty.ToList()));

                

                return true; ;
            }
            else
            {
                ErrMsg = "Błąd logowania";
                
                return false;
            }
        }

        /// <summary>
        /// Asks whether the service has a customer-watermarked image for the SKU. Only when no
        /// watermark value comes back does it download url to _file through
        /// elralin_zdjecia.GetFileHTTP. Errors go to ErrMsg and nothing is returned.
        /// </summary>
        public void GetImages(string _file, string sku, string url)
        {
            try
            {

                var rq = new objekty.online.Tim.Request.Input();

                rq.operationName = null;
                rq.variables = null;

                rq.query = "query{  productWatermarkCustomer(id: \"" + EscapeGraphQL(sku) + "\"){ watermark_customer } }";


                var token = GetToken(true);

                if (!string.IsNullOrEmpty(token))
                {
                    Eksport.SendHelperREST.ClearHeaders();
                    Eksport.SendHelperREST.SetHeader("X-Api-Token", GetToken());

                    var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                    var customerimage = JsonConvert.DeserializeObject<objekty.online.Tim.Response.CustomerImage.Rootobject>(rs);

                    System.Threading.Thread.Sleep(Sleep);

                    // A null response, a missing data object and a null watermark field all lead
                    // to the plain download; a present watermark means no file is written.
                    if (customerimage == null || (customerimage.data?.productWatermarkCustomer?.watermark_customer == null))
                    {
                        elralin_zdjecia.GetFileHTTP(_file, url,ConnStrEmo);
                    }

                }
                else
                    ErrMsg = "Nie zalogowano";
            }
            catch(Exception ex)
            {
                ErrMsg = ex.Message;
            }
        }

        /// <summary>
        /// Same pattern as GetCeny for the list of available photos: fetch the file_url and
        /// download it to _file. backgroundWorker is not used.
        /// </summary>
        public bool GetZdjecia(BackgroundWorker backgroundWorker, string _file)
        {   
            var token = GetToken(true);

            if (!string.IsNullOrEmpty(token))
            {
                var rq = new objekty.online.Tim.Request.Input();

                rq.operationName = null;
                rq.query = "query { availablePhotos { file_url} }";
                rq.variables = null;

                Eksport.SendHelperREST.ClearHeaders();
                Eksport.SendHelperREST.SetHeader("X-Api-Token", token);

                var rs = Eksport.SendHelperREST.POST(Endpoint, Eksport.SendHelperREST.Type.JSON, JsonConvert.SerializeObject(rq), "utf-8", true, true, "", 0);

                System.Threading.Thread.Sleep(Sleep);

                var converted = JsonConvert.DeserializeObject<objekty.online.Tim.Response.ImageList.Rootobject>(rs);

                if (converted != null && converted.data != null && converted.data.availablePhotos != null && converted.data.availablePhotos.file_url!= "Brak uprawnień")
                {
                    Eksport.SendHelper.ExtendWaitingTime = true;

                    var r = Eksport.SendHelper.DoRequest(converted.data.availablePhotos.file_url, _file);

                    if (r)
                    {
                        Eksport.SendHelper.ExtendWaitingTime = false;
                        return true;
                    }
                    else
                    {
                        Eksport.SendHelper.ExtendWaitingTime = false;
                        ErrMsg = Eksport.SendHelper.LastError;
                        return false;
                    }
                }
                else
                {
                    ErrMsg = "Błąd logowania";
                    return false;
                }
            }
            else
            {
                ErrMsg = "Błąd logowania";
                return false;
            }
        }

        /// <summary>
        /// Returns the MD5 of input as lowercase hex, two characters per byte. For example, byte
        /// 0x0A becomes "0a", giving 32 characters for the 16-byte digest.
        /// </summary>
        static String GetMd5Hash(MD5 md5Hash, byte[] input)
        {
            byte[] data = md5Hash.ComputeHash(input);

            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }

        /// <summary>
        /// Row shape that ExecuteQuery fills from the kategorie table by matching column names to
        /// these properties. Only the id, symbol and export flag are used in GetProdukty.
        /// </summary>
        public class Category
        {
            public int kat_Id { get; set; }
            public string kat_Nazwa { get; set; }
            public string kat_Symbol { get; set; }
            public bool? kat_Eksport { get; set; }
        }
    }
}
