/*
 * Fetches a product catalogue from a JSON API over HTTPS with Chilkat and writes it to a file as
 * JSON. The constructor loads acronym, person, password and API key from settings; GetProducts and
 * GetProductsOpisy refuse to run while any is blank, then call GetFile or GetFileOpisy. Both
 * compute the X-Signature value with GetSignature and page through the product list, 1000 per
 * page. GetFile writes that list, while GetFileOpisy requests each product's details one by one
 * under a 500-request batch limit with long waits and a retry pass. Failures surface as a false
 * return plus ErrMsg.
 */
using Chilkat;
using ixraLio.objekty.online.Gaska.Response.Products;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using Product = ixraLio.objekty.online.Gaska.Response.ProductDetails.Product;
namespace ixraLio.objekty.online.Gaska
{
    using Products = ixraLio.objekty.online.Gaska.Response.Products.Product;
    /// <summary>
    /// Inside this class Products names one entry of the paged list and Product names a full detail
    /// record, through the using aliases.
    /// </summary>
    class online
    {
        private string errMsg;
        /// <summary>
        /// Holds the message of the most recent failure; successful calls leave an earlier message
        /// in place, so read it only after a false return.
        /// </summary>
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        string akronim = string.Empty;
        string osoba = string.Empty;
        string haslo = string.Empty;
        string apiKey = string.Empty;
        /// <summary>
        /// Lowercase hex SHA-256 of the credentials, filled by GetSignature and sent as the
        /// X-Signature header; empty until a download starts.
        /// </summary>
        string sygnatura = string.Empty;

        /// <summary>
        /// Loads acronym, person, password and API key from settings through rejestry.GetRejestry;
        /// none is checked or hashed here, so a blank value only shows up when a download is
        /// requested.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            akronim = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaskaAkronim", true, Conn);
            osoba = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaskaPerson", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaskaHaslo", true, Conn);
            apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "GaskaAPI", true, Conn);
        }

        /// <summary>
        /// Builds acronym=…&amp;person=…&amp;password=…&amp;key=… from the stored values, hashes
        /// its UTF-8 bytes with SHA-256 and stores the 32-byte digest as 64 lowercase hex
        /// characters. The values are inserted without escaping, so the hash covers them exactly as
        /// stored.
        /// </summary>
        public void GetSignature()
        {
            string param = $"acronym={this.akronim}&person={this.osoba}&password={this.haslo}&key={this.apiKey}";

            using (SHA256Managed sha256 = new SHA256Managed())
            {
                byte[] paramBytes = Encoding.UTF8.GetBytes(param);
                byte[] hash = sha256.ComputeHash(paramBytes);

                StringBuilder result = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    // x2 writes each byte as two lowercase hex digits with a leading zero, e.g. 10
                    // becomes 0a and 255 becomes ff, which keeps the string at 64 characters.
                    result.Append(hash[i].ToString("x2"));
                }
                this.sygnatura = result.ToString();
            }
        }

        /// <summary>
        /// Checks the credentials in the order acronym, person, password, API key; the first blank
        /// or whitespace-only one sets its message and returns false before any request is made.
        /// Otherwise the result of GetFile is returned.
        /// </summary>
        public bool GetProducts(string _file)
        {
            bool ret = false;
            if (string.IsNullOrWhiteSpace(this.akronim))
            {
                this.ErrMsg = "Akronim jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.osoba))
            {
                this.ErrMsg = "Osoba jest nieuzupełniona. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.haslo))
            {
                this.ErrMsg = "Hasło jest nieuzupełnione. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.apiKey))
            {
                this.ErrMsg = "Klucz api jest nieuzupełnione. Uzupełnij w celu weryfikacji.";
                return false;
            }

            ret = GetFile(_file, "products", "Produkty");
            return ret;
        }

        /// <summary>
        /// Same credential checks as GetProducts, then runs the detail download in GetFileOpisy,
        /// which can block the calling thread for a day or more once the batch limit is reached.
        /// </summary>
        public bool GetProductsOpisy(string _file)
        {
            bool ret = false;
            if (string.IsNullOrWhiteSpace(this.akronim))
            {
                this.ErrMsg = "Akronim jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.osoba))
            {
                this.ErrMsg = "Osoba jest nieuzupełniona. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.haslo))
            {
                this.ErrMsg = "Hasło jest nieuzupełnione. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.apiKey))
            {
                this.ErrMsg = "Klucz api jest nieuzupełnione. Uzupełnij w celu weryfikacji.";
                return false;
            }

            ret = GetFileOpisy(_file, "products", "ProduktyOpisy");
            return ret;
        }

        /// <summary>
        /// Pages through the products endpoint and writes every entry, as one unindented JSON
        /// array, to _file, overwriting it. Returns true only after that write succeeds; a non-200
        /// or empty-bodied page ends the call with false and nothing written.
        /// </summary>
        public bool GetFile(string _file, string metoda, string operacja)
        {
            Http http;
            HttpRequest req;
            HttpResponse resp;
            int perPage = 1000;
            int page = 1;
            int Count = 0;
            bool czy = false;
            try
            {
                // Recomputed on every call, so the header matches the credentials currently held.
                this.GetSignature();
                //POBIERANIE PRODUKTOW
                http = new Http();
                List<Products> lProducts = new List<Products>();
                // When the unlock call fails, the paging and the write are skipped and czy stays
                // false, without a message in ErrMsg.
                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE"))
                {
                    // Paging stops at the first page shorter than 1000: with 2500 products, pages
                    // 1 and 2 return 1000 each and page 3 returns 500; with exactly 2000, page 3
                    // comes back empty. The literal 1000 in the loop test must stay equal to
                    // perPage.
                    do
                    {
                        // A fresh request for each page while the same Http object is reused, so
                        // its in-memory cookies carry from one page to the next.
                        req = new HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.UseIEProxy = true;
                        http.ReadTimeout = 0;
                        http.BasicAuth = true;
                        // The basic auth user name is the acronym and person joined by a pipe; the
                        // password is set separately.
                        http.Login = $"{this.akronim}|{this.osoba}";
                        http.Password = this.haslo;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";

                        // The credentials are sent twice: as basic auth and as their hash in
                        // X-Signature.
                        req.AddHeader("X-Signature", this.sygnatura);
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddParam("perPage", perPage.ToString());
                        // page starts at 1 and advances only after a page that held entries.
                        req.AddParam("page", page.ToString());

                        req.Path = "products";
                        // Port 8089 with TLS; the call blocks until the response arrives. If it
                        // returns null, the next line throws and the outer catch reports it.
                        resp = http.SynchronousRequest("api.gaska.com.pl", 8089, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            Response.Products.Products productsPage = JsonConvert.DeserializeObject<Response.Products.Products>(resp.BodyStr);
                            // A null or empty page sets Count to 0 and ends paging without an
                            // error.
                            if (productsPage != null && productsPage.products != null && productsPage.products.Count() > 0)
                            {
                                // Count keeps this page's size for the loop test.
                                Count = productsPage.products.Count();
                                lProducts.AddRange(productsPage.products);
                                page++;
                            }
                            else
                            {
                                Count = 0;
                            }
                        }
                        else
                        {
                            czy = false;
                            // A failed page ends the download as failed, so the products of the
                            // earlier pages are not written as if they were the whole offer.
                            this.ErrMsg = "Wystąpił błąd podczas pobierania oferty. Opis: " + http.LastResponseBody;
                            return false;
                        }
                    } while (Count == 1000);

                    try
                    {
                        // Runs only after all pages have arrived; a write failure keeps its own
                        // message and returns false.
                        string json_text = JsonConvert.SerializeObject(lProducts, Newtonsoft.Json.Formatting.None);
                        System.IO.File.WriteAllText(_file, json_text);
                        czy = true;
                    }
                    catch (Exception ex)
                    {
                        this.ErrMsg = $"Błąd podczas zapisu pobranych produktów do listy. Opis: {ex.Message}";
                        czy = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Sets the backing field directly, with the same effect as ErrMsg.
                this.errMsg = $"Błąd przy pobieraniu produktów. Opis błędu: {e.Message}";
                return false;
            }
            return czy;
        }

        /// <summary>
        /// Collects the product list the same way as GetFile, then requests full details for each
        /// entry and writes those detail records, not the list entries, to _file. Returns false
        /// when no detail could be fetched, when the unlock fails, or on any exception.
        /// </summary>
        public bool GetFileOpisy(string _file, string metoda, string operacja)
        {
            Http http;
            HttpRequest req;
            HttpResponse resp;
            int perPage = 1000;
            int page = 1;
            int Count = 0;
            bool czy = false;
            // lProducts holds the paged list entries; lFinalProducts gathers, in request order,
            // the detail records that are written out.
            List<Products> lProducts = new List<Products>();
            List<Product> lFinalProducts = new List<Product>();

            try
            {
                this.GetSignature();

                // POBIERANIE LISTY PRODUKTOW
                http = new Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE"))
                {
                    // Same paging as GetFile; a failed page returns false before any detail
                    // request is made.
                    do
                    {
                        req = new HttpRequest();
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.UseIEProxy = true;
                        http.ReadTimeout = 0;
                        http.BasicAuth = true;
                        http.Login = $"{this.akronim}|{this.osoba}";
                        http.Password = this.haslo;
                        req.HttpVerb = "GET";
                        req.Charset = "UTF-8";
                        req.HttpVersion = "1.1";

                        req.AddHeader("X-Signature", this.sygnatura);
                        req.AddHeader("Accept ", "application/json");
                        req.AddHeader("Content-type", "application/json");
                        req.AddParam("perPage", perPage.ToString());
                        req.AddParam("page", page.ToString());

                        req.Path = "products";
                        resp = http.SynchronousRequest("api.gaska.com.pl", 8089, true, req);
                        if (!string.IsNullOrWhiteSpace(resp.BodyStr) && resp.StatusCode == 200)
                        {
                            Response.Products.Products productsPage = JsonConvert.DeserializeObject<Response.Products.Products>(resp.BodyStr);
                            if (productsPage != null && productsPage.products != null && productsPage.products.Count() > 0)
                            {
                                Count = productsPage.products.Count();
                                lProducts.AddRange(productsPage.products);
                                page++;
                            }
                            else
                            {
                                Count = 0;
                            }
                        }
                        else
                        {
                            czy = false;
                            this.ErrMsg = "Wystąpił błąd podczas pobierania oferty - Opisy. Opis: " + http.LastResponseBody;
                            return false;
                        }
                    } while (Count == 1000);

                    // ====== POBIERANIE PELNYCH OPISOW Z LIMITEM CO 500 ======
                    const int limitPerBatch = 500;
                    // Counts requests since the last wait, successful or not; reset to 0 after
                    // each wait.
                    int currentBatchCount = 0;
                    List<Products> failedPullouts = new List<Products>();
                    // Applied when a batch of 500 requests is used up and before each retry pass.
                    TimeSpan waitTime = TimeSpan.FromHours(25);

                    // An empty list goes straight to the no-products check below, which returns
                    // false.
                    if (lProducts.Count > 0)
                    {
                        foreach (var item in lProducts)
                        {
                            // Checked before each request, so a wait happens only when another
                            // request follows: 1200 products mean requests 1 to 500, a wait, 501
                            // to 1000, a wait, then 1001 to 1200.
                            if (currentBatchCount >= limitPerBatch)
                            {
                                Console.WriteLine("Limit 500 zapytań osiągnięty. Oczekiwanie 25 godzin...");
                                Thread.Sleep(waitTime);
                                currentBatchCount = 0;
                            }

                            // A new Http object for each product, so no cookies carry between
                            // detail requests in this pass.
                            http = new Http();
                            req = new HttpRequest();
                            http.UserAgent = webserwisy.UserAgent;
                            http.CookieDir = "memory";
                            http.SendCookies = true;
                            http.SaveCookies = true;
                            http.ConnectTimeout = 0;
                            http.UseIEProxy = true;
                            http.ReadTimeout = 0;
                            http.BasicAuth = true;
                            http.Login = $"{this.akronim}|{this.osoba}";
                            http.Password = this.haslo;
                            req.HttpVerb = "GET";
                            req.Charset = "UTF-8";
                            req.HttpVersion = "1.1";

                            req.AddHeader("X-Signature", this.sygnatura);
                            req.AddHeader("Accept", "application/json");
                            req.AddHeader("Content-type", "application/json");
                            // Each detail request names the product by its list id and asks for
                            // the pl language.
                            req.AddParam("id", item.id.ToString());
                            req.AddParam("lng", "pl");
                            req.Path = "product";

                            resp = http.SynchronousRequest("api.gaska.com.pl", 8089, true, req);
                            currentBatchCount++;

                            // resp?. turns a null response into a failure queued for retry instead
                            // of an exception.
                            if (!string.IsNullOrWhiteSpace(resp?.BodyStr) && resp.StatusCode == 200)
                            {
                                var productDetails = JsonConvert.DeserializeObject<ixraLio.objekty.online.Gaska.Response.ProductDetails.ProductDetails>(resp.BodyStr);
                                // A 200 response without a product object is dropped, not retried,
                                // so that product is missing from the output.
                                if (productDetails?.product != null)
                                {
                                    lFinalProducts.Add(productDetails.product);
                                }
                            }
                            else
                            {
                                failedPullouts.Add(item);
                            }

                            // Five seconds between requests, so 500 requests take about 42 minutes
                            // before the batch wait begins.
                            Thread.Sleep(5000);
                        }

                        // ====== RETRY LOGIKA ======
                        while (failedPullouts.Any())
                        {
                            // Each retry pass starts with a full wait, even when fewer than 500
                            // requests were used, and resets the batch counter.
                            Console.WriteLine("Rozpoczynamy przetwarzanie zapytań z kolejki ponownych prób po 25h...");
                            Thread.Sleep(waitTime);
                            currentBatchCount = 0;

                            // Copies the queue and clears it so this pass can refill it with the
                            // products that fail again.
                            var pulloutRetry = new List<Products>(failedPullouts);
                            failedPullouts.Clear();

                            foreach (var item in pulloutRetry)
                            {
                                if (currentBatchCount >= limitPerBatch)
                                {
                                    Console.WriteLine("Limit 300 zapytań osiągnięty w retry. Oczekiwanie 25 godzin...");
                                    Thread.Sleep(waitTime);
                                    currentBatchCount = 0;
                                }

                                // The retry pass reuses the Http object of the last request of the
                                // first pass instead of creating one per product.
                                req = new HttpRequest();
                                http.UserAgent = webserwisy.UserAgent;
                                http.CookieDir = "memory";
                                http.SendCookies = true;
                                http.SaveCookies = true;
                                http.ConnectTimeout = 0;
                                http.UseIEProxy = true;
                                http.ReadTimeout = 0;
                                http.BasicAuth = true;
                                http.Login = $"{this.akronim}|{this.osoba}";
                                http.Password = this.haslo;
                                req.HttpVerb = "GET";
                                req.Charset = "UTF-8";
                                req.HttpVersion = "1.1";

                                req.AddHeader("X-Signature", this.sygnatura);
                                req.AddHeader("Accept", "application/json");
                                req.AddHeader("Content-type", "application/json");
                                req.AddParam("id", item.id.ToString());
                                req.AddParam("lng", "pl");

                                req.Path = "product";
                                resp = http.SynchronousRequest("api.gaska.com.pl", 8089, true, req);
                                currentBatchCount++;

                                if (!string.IsNullOrWhiteSpace(resp?.BodyStr) && resp.StatusCode == 200)
                                {
                                    var productDetails = JsonConvert.DeserializeObject<ixraLio.objekty.online.Gaska.Response.ProductDetails.ProductDetails>(resp.BodyStr);
                                    if (productDetails?.product != null)
                                    {
                                        lFinalProducts.Add(productDetails.product);
                                    }
                                }
                                else
                                {
                                    failedPullouts.Add(item);
                                }

                                Thread.Sleep(5000);
                            }

                            // Passes repeat as long as each one gets at least one product through:
                            // 10 failures retried with 4 failing again lead to another wait and a
                            // pass over those 4; if all 4 fail, the loop stops and they are left
                            // out of the file.
                            if (failedPullouts.Count == pulloutRetry.Count)
                            {
                                break;
                            }
                        }
                    }

                    // Products that still failed are simply absent; the file is written as long as
                    // at least one detail record arrived.
                    if (lFinalProducts.Count == 0)
                    {
                        this.ErrMsg = "Brak produktów do zapisania w pliku. Prawdopodobnie dystrybutor zablokował dostęp do pobierania oferty.";
                        return false;
                    }

                    try
                    {
                        // Serializes ProductDetails.Product records, so the file holds detail
                        // fields such as images and applications rather than the list fields.
                        string json_text = JsonConvert.SerializeObject(lFinalProducts, Newtonsoft.Json.Formatting.None);
                        System.IO.File.WriteAllText(_file, json_text);
                        czy = true;
                    }
                    catch (Exception ex)
                    {
                        this.ErrMsg = ex.Message;
                        czy = false;
                    }
                }
                else
                {
                    // Unlike GetFile, an unlock failure here sets an explicit message.
                    czy = false;
                    this.ErrMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception e)
            {
                this.errMsg = $"Błąd przy pobieraniu produktów. Opis błędu: {e.Message}";
                return false;
            }

            return czy;
        }

        /// <summary>
        /// Makes no request and returns false, leaving ErrMsg as it was.
        /// </summary>
        public bool GetCheck()
        {
            return false;
        }
    }
}
