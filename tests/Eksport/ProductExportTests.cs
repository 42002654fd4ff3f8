/*
 * Runs product handlers of several shop types against a LocalHttpServer whose answers depend on
 * the request's method, path and query, then asserts on the requests the server recorded. Export
 * and Product build the exporter and a sample product for the tests that go through Dodaj and
 * Aktualizacja. The other tests create one shop handler by reflection, through Handler or
 * PrestaShop, fill its input (Wejscie) and invoke one method. PrestaShop also sets the PrestaShop
 * client's static authorisation entries for settings 951, which later calls in the same test read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.objekty.ERP.wyslij;
using Newtonsoft.Json.Linq;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The product export (ixraLio.Eksport.produkt) as w_produkty drives it: Dodaj for each product,
    /// then Aktualizacja, against a shop's local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ProductExportTests
    {
        /// <summary>
        /// Builds the exporter for a shop of type typ at url. The settings, product and picture
        /// helpers are made on the test's connection string, the event log is a default one, and
        /// the worker reports progress.
        /// </summary>
        static produkt Export(TdsLoginServer sql, string typ, string url)
        {
            var uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = typ, Serwis = url, Login = "api", Pwd = "key" };
            var uProdukty = new Produkty(sql.ConnStr, "Produkty", 1);
            var opcje = new Options { CzyAktualizowac = new CzyAktualizowac(), PaczkaSK = "P1" };
            return new produkt("Wapro2sklep", 1, new List<DictionaryShop>(), new List<grupaAtrybutow>(), opcje, uWebserwis, uProdukty, sql.ConnStr, new EventLogHelper())
            {
                Worker = new BackgroundWorker { WorkerReportsProgress = true },
                uObrazki = new bralaVik.Rejestry.Helpers.Obrazki(sql.ConnStr, "Obrazki", 1)
            };
        }

        /// <summary>
        /// A minimal product with code KUB-1, foreign key and product id 11, gross price 123 and
        /// net price 100; 123 over 100 makes the 23% seen in the examples below.
        /// </summary>
        static ProduktInput Product()
        {
            var p = new ProduktInput { Opis = new Description { p_Nazwa = "Kubek", p_Producent = string.Empty } };
            p.Wlasciwosci.p_PN = "KUB-1";
            p.Wlasciwosci.p_KluczObcy = "11";
            p.Wlasciwosci.Produkt = 11;
            p.Cena.Brutto.p_Cena = 123m;
            p.Cena.Netto.p_Cena = 100m;
            return p;
        }

        [Fact]
        public void AnApiShopGetsThePictureContent_NotAnEmptyOne()
        {
            // GET lists come back empty with a single page, so the product is new; any other call
            // answers with id 42, which is the id the shop gives it.
            using (var sql = new TdsLoginServer())
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Method == "GET" ? "{\"items\":[],\"_meta\":{\"pageCount\":1}}" : "{\"id\":42}"
            }))
            {
                var export = Export(sql, "Mindgroup", shop.Url);
                var product = Product();
                // One main picture, given as base64 content with MIME type image/jpeg and key k1.
                product.ProduktyZdjecia.Add(new zdjecie { base64 = "/9j/4AAQSkZJRg==", glowne = true, po_MIME = "image/jpeg", po_KluczObcy = "k1", odebrane = new output() });

                // Dodaj takes the product in for a full (Dokladna) update; the requests are
                // checked only after Aktualizacja.
                export.Dodaj(product, produkt.TypAktualizacji.Dokladna);
                export.Aktualizacja();

                // The product is created by a single POST; its picture then goes by PATCH to id
                // 42, taken from the POST's reply.
                var sent = shop.Requests.Single(r => r.Method == "POST");
                Assert.Equal("/api/v1/product", sent.Path);
                var picture = shop.Requests.Single(r => r.Method == "PATCH");
                Assert.Equal("/api/v1/product/42", picture.Path);
                // The thumbnail holds the base64 content unchanged, and its type is jpg, following
                // the image/jpeg MIME type.
                Assert.Equal("/9j/4AAQSkZJRg==", (string)JObject.Parse(picture.Body)["thumbnail"]);
                Assert.Equal("jpg", (string)JObject.Parse(picture.Body)["thumbnail_type"]);
            }
        }

        [Fact]
        public void APictureBatchTheShopRejectsIsLogged()
        {
            // A source name unique to this run gives the test its own log file, so text written by
            // other runs cannot satisfy the assertion.
            string source = "ProductExportTests-" + System.Guid.NewGuid().ToString("N");
            string logFile = EventLogHelper.FilePath(source);
            // Only the picture PATCH fails, with status 500 and a JSON message; other calls are
            // answered as in the test above.
            using (var sql = new TdsLoginServer())
            using (var shop = new LocalHttpServer(r => r.Method == "PATCH"
                ? new LocalHttpServer.Answer { Status = 500, Body = "{\"message\":\"Internal error\"}" }
                : new LocalHttpServer.Answer { Body = r.Method == "GET" ? "{\"items\":[],\"_meta\":{\"pageCount\":1}}" : "{\"id\":42}" }))
            {
                var uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = "Mindgroup", Serwis = shop.Url, Login = "api", Pwd = "key" };
                var opcje = new Options { CzyAktualizowac = new CzyAktualizowac(), PaczkaSK = "P1" };
                // Unlike Export, the exporter gets an event log built with the connection string
                // and the unique source, whose file path is logFile.
                var export = new produkt("Wapro2sklep", 1, new List<DictionaryShop>(), new List<grupaAtrybutow>(), opcje, uWebserwis, new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr, new EventLogHelper(sql.ConnStr, 1, source, true, false))
                {
                    Worker = new BackgroundWorker { WorkerReportsProgress = true },
                    uObrazki = new bralaVik.Rejestry.Helpers.Obrazki(sql.ConnStr, "Obrazki", 1)
                };
                var product = Product();
                product.ProduktyZdjecia.Add(new zdjecie { base64 = "/9j/4AAQSkZJRg==", glowne = true, po_MIME = "image/jpeg", po_KluczObcy = "k1", odebrane = new output() });

                export.Dodaj(product, produkt.TypAktualizacji.Dokladna);
                export.Aktualizacja();

                // The rejected batch is sent once and not repeated.
                Assert.Single(shop.Requests, r => r.Method == "PATCH");
                // A missing file counts as an empty log. The file is deleted before the assertion,
                // so it does not stay behind when the assertion fails; File.Delete does not throw
                // for a missing file.
                string log = System.IO.File.Exists(logFile) ? System.IO.File.ReadAllText(logFile) : string.Empty;
                System.IO.File.Delete(logFile);
                // The message names the product id 42 that the shop gave and the status 500.
                Assert.Contains("Błąd przy wysyłaniu zdjęć produktu: 42. Status: 500", log);
            }
        }

        [Fact]
        public void AWooCommercePictureBatchTheShopRejects_ComesBackInTheSendersLog()
        {
            // Every request is refused with status 400 and a WooCommerce error body.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Status = 400,
                Body = "{\"code\":\"woocommerce_product_image_upload_error\",\"message\":\"Error getting remote image\"}"
            }))
            {
                var type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Obrazki.HTTP.WooCommerce", true);
                // The picture sender is built through its non-public constructor and given the
                // shop address, the key pair, settings id 1 and the picture's attributes directly.
                object sender = System.Activator.CreateInstance(type, true);
                type.GetProperty("url").SetValue(sender, shop.Url);
                type.GetProperty("auth_user").SetValue(sender, "ck");
                type.GetProperty("auth_pwd").SetValue(sender, "cs");
                type.GetProperty("IdUstawienia").SetValue(sender, 1);
                type.GetProperty("atrybuty").SetValue(sender, new zdjecie { po_Produkt = "42", po_Nazwa = "Kubek", po_KluczObcy = "k1", odebrane = new output() });

                // Send returns true even though the shop refuses everything; the refusal shows
                // only after SendCollectedImages sends the collected pictures.
                Assert.True((bool)type.GetMethod("Send").Invoke(sender, null));
                type.GetMethod("SendCollectedImages").Invoke(sender, null);

                // A single PUT goes to product 42, the id named in po_Produkt.
                Assert.Equal("/wp-json/wc/v3/products/42", shop.Requests.Single(r => r.Method == "PUT").Path);
                // The shop's message ends up in the sender's evLog as one Error entry.
                var entry = Assert.Single((List<EventLogHelper>)type.GetProperty("evLog").GetValue(sender));
                Assert.Contains("Error getting remote image", entry.ErrMsg);
                Assert.Equal(EventType.Error, entry.Type);
            }
        }

        [Fact]
        public void TheQuickSendCarriesTheProductsGroupPrices()
        {
            // The token path answers with a quoted token string; every other call gets an empty
            // array.
            using (var sql = new TdsLoginServer())
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("integration/admin/token") ? "\"tok-1\"" : "[]"
            }, 200))
            {
                var export = Export(sql, "Magento-API-V2", shop.Url);
                var product = Product();
                product.Prices = new List<GroupPrice>
                {
                    new GroupPrice { SKU = "KUB-1", Name = "Hurt", Net = 80m, Qty = 1 },
                    new GroupPrice { SKU = "KUB-1", Name = "VIP", Discount = -10m, Qty = 1 },
                };

                // Szybka selects the quick update; for this shop type it is expected to send the
                // group prices as tier prices.
                export.Dodaj(product, produkt.TypAktualizacji.Szybka);
                export.Aktualizacja();

                // The tier prices go in one PUT, authorised with the token returned by the token
                // call.
                var tier = shop.Requests.Single(r => r.Method == "PUT" && r.Path == "/rest/V1/products/tier-prices");
                Assert.Equal("Bearer tok-1", tier.Headers["Authorization"]);
                var prices = JObject.Parse(tier.Body)["prices"];
                Assert.Equal(new[] { "Hurt", "VIP" }, prices.Select(x => (string)x["customer_group"]).ToArray());
                // Net 80 for Hurt becomes a fixed price of 80; Discount -10 for VIP becomes a
                // discount of 10, sent without its sign.
                Assert.Equal(new[] { "fixed", "discount" }, prices.Select(x => (string)x["price_type"]).ToArray());
                Assert.Equal(new[] { 80m, 10m }, prices.Select(x => (decimal)x["price"]).ToArray());
                Assert.All(prices, x => Assert.Equal("KUB-1", (string)x["sku"]));
            }
        }

        [Fact]
        public void IdoSellsProductCache_ReadsAProductWhoseIconHasATextChecksum()
        {
            // Only the product search answers with a product, whose icon hash is a text value;
            // every other call gets an empty object.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("products/products/search")
                    ? "{\"results\":[{\"productId\":7,\"productDisplayedCode\":\"KUB-1\",\"producerCodesStandard\":\"OTHER\",\"productIcon\":{\"productIconExists\":\"y\",\"productIconHash\":\"9f86d081884c7d65\"}}]}"
                    : "{}"
            }))
            {
                var type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt.IdoSell", true);
                object handler = System.Activator.CreateInstance(type, true);
                var wejscie = (ixraLio.Eksport.Interface.input)type.GetProperty("Wejscie").GetValue(handler);
                wejscie.Url = shop.Url;
                wejscie.Login = "key";
                // CacheProduct turns on product caching in the options that GetDane reads.
                wejscie.Opcje = new Options { CzyAktualizowac = new CzyAktualizowac(), CacheProduct = true };

                // GetDane(false) returns the cache of shop entries read from the search.
                var cache = (List<DictionaryShop>)type.GetMethod("GetDane").Invoke(handler, new object[] { false });

                // Exactly one entry of type Product is expected, with id 7 and code KUB-1, read
                // even though the icon hash is text.
                var product = Assert.Single(cache, c => c.Typ == TypDictionary.Product);
                Assert.Equal(7L, product.Id.Value);
                Assert.Equal("KUB-1", product.SKU);
            }
        }

        [Fact]
        public void MindGroupsQuickSend_IsASuccessOnlyWhenTheShopAcceptsThePatch()
        {
            // Two runs, each with a fresh server: status 200 must give true and no log entry, and
            // status 500 must give false and one entry.
            foreach (var (status, expected) in new[] { (200, true), (500, false) })
            {
                // On 200 the body lists the product's code; on 500 it carries an error message.
                using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = status, Body = status == 200 ? "[{\"code\":\"KUB-1\"}]" : "{\"message\":\"down\"}" }))
                {
                    var type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt.MindGroup", true);
                    object handler = System.Activator.CreateInstance(type, true);
                    var wejscie = (ixraLio.Eksport.Interface.input)type.GetProperty("Wejscie").GetValue(handler);
                    wejscie.Url = shop.Url;
                    wejscie.Login = "api";
                    wejscie.Pwd = "key";
                    var pack = new ixraLio.ERP.paczka();
                    // The pack's single item has code KUB-1, a quantity of 5 given as text and a
                    // net price of 100.
                    pack.Produkty.Add(new ixraLio.ERP.item { Symbol2 = "KUB-1", Ilosc = "5", Netto1 = 100m });

                    bool ok = (bool)type.GetMethod("Szybka").Invoke(handler, new object[] { pack, new List<GroupPrice>() });

                    // Whatever the status, Szybka makes a single PATCH, and its result depends on
                    // the status alone.
                    Assert.Equal("PATCH", shop.Requests.Single().Method);
                    Assert.Equal(expected, ok);
                    var evLog = (List<EventLogHelper>)type.GetProperty("evLog").GetValue(handler);
                    Assert.Equal(expected ? 0 : 1, evLog.Count);
                }
            }
        }

        /// <summary>
        /// The PrestaShop product handler for settings 951 against the local shop, with the shop
        /// and language ids that Authorize resolves (through Chilkat, locked here) and its caches
        /// filled by GetDane.
        /// </summary>
        static object PrestaShop(LocalHttpServer shop, out System.Type type, out ixraLio.Eksport.Interface.input wejscie)
        {
            // SetAuthorizationParams is static and registers settings 951; its entries sit in the
            // non-public static AuthShop collection read below.
            var rest = typeof(ixraLio.Eksport.SendHelperREST).Assembly.GetType("ixraLio.Eksport.Shops.PrestaShopREST", true);
            rest.GetMethod("SetAuthorizationParams").Invoke(null, new object[] { "key", string.Empty, shop.Url, 951 });
            // Only entries of settings 951 get shop id and language id 1 written in; entries of
            // other settings are skipped.
            foreach (object auth in (System.Collections.IEnumerable)rest.GetProperty("AuthShop", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))
            {
                if ((int)auth.GetType().GetProperty("Settings").GetValue(auth) != 951) continue;
                auth.GetType().GetProperty("ShopId").SetValue(auth, 1);
                auth.GetType().GetProperty("LanguageId").SetValue(auth, 1);
            }
            type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt.PrestaAPI", true);
            object handler = System.Activator.CreateInstance(type, true);
            wejscie = (ixraLio.Eksport.Interface.input)type.GetProperty("Wejscie").GetValue(handler);
            wejscie.Url = shop.Url;
            wejscie.Login = "key";
            wejscie.IdUstawienia = 951;
            wejscie.Opcje = new Options { CzyAktualizowac = new CzyAktualizowac() };
            // GetDane(true) fills the handler's caches from the local server, so each test's
            // server must answer the GET calls it makes.
            type.GetMethod("GetDane").Invoke(handler, new object[] { true });
            return handler;
        }

        [Fact]
        public void ANewPrestaShopProductsPromotionGoesToTheIdTheShopGaveIt()
        {
            // Only /api/products matters here. A GET finds no products, so the product is new, and
            // the POST answers with id 5; other paths get an empty array.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path != "/api/products" ? "[]" : r.Method == "GET" ? "{\"products\":[]}" : "{\"product\":[{\"id\":5}]}"
            }))
            {
                object handler = PrestaShop(shop, out var type, out var wejscie);
                var product = Product();
                product.AtrybutyProduktu.p_Promocja = true;
                product.Cena.Brutto.p_CenaPromo = 100m;
                product.Wlasciwosci.p_DataPromocji = "2030-01-31";
                wejscie.Produkt = product;

                Assert.True((bool)type.GetMethod("Dokladna").Invoke(handler, null));

                Assert.Single(shop.Requests, r => r.Method == "POST" && r.Path == "/api/products");
                // The promotion is a separate POST to specific_prices.
                var promo = shop.Requests.Single(r => r.Method == "POST" && r.Path == "/api/specific_prices");
                var price = JObject.Parse(promo.Body)["specific_price"].Single();
                Assert.Equal(5, (int)price["id_product"]);
                // Its product id is 5, taken from the create reply, and its reduction is the gross
                // 123 less the promotional 100, which gives 23.
                Assert.Equal(23m, (decimal)price["reduction"]);
            }
        }

        [Fact]
        public void PrestaShopsQuickSend_DeletesNoCombinationOfAProductWhoseReferencesAreEmpty()
        {
            // First pages (limit=0) list product 5 with code KUB-1 and its two combinations, 7 and
            // 8, both with empty references. Later pages are empty, other GETs get an empty array,
            // and a write to products echoes product 5.
            using (var shop = new LocalHttpServer(r =>
            {
                bool firstPage = r.Query.Contains("limit=0");
                string body = "{}";
                if (r.Method == "GET" && r.Path == "/api/products") body = firstPage ? "{\"products\":[{\"id\":5,\"reference\":\"KUB-1\"}]}" : "[]";
                else if (r.Method == "GET" && r.Path == "/api/combinations") body = firstPage ? "{\"combinations\":[{\"id\":7,\"id_product\":{\"Value\":\"5\"},\"reference\":\"\"},{\"id\":8,\"id_product\":{\"Value\":\"5\"},\"reference\":\"\"}]}" : "[]";
                else if (r.Method == "GET") body = "[]";
                else if (r.Path == "/api/products") body = "{\"product\":[{\"id\":5,\"reference\":\"KUB-1\"}]}";
                return new LocalHttpServer.Answer { Body = body };
            }))
            {
                object handler = PrestaShop(shop, out var type, out var wejscie);
                wejscie.Opcje.TylkoStan = true;
                var pack = new ixraLio.ERP.paczka();
                // The item carries shop id 5 and code KUB-1, matching the listed product.
                pack.Produkty.Add(new ixraLio.ERP.item { SklepId = "5", Symbol2 = "KUB-1", KluczObcy = "11", Ilosc = "3", Netto1 = 100m });

                Assert.True((bool)type.GetMethod("Szybka").Invoke(handler, new object[] { pack, new List<GroupPrice>() }));

                Assert.Contains(shop.Requests, r => r.Method == "GET" && r.Path == "/api/combinations");
                // With TylkoStan set, the combinations are read but neither may be deleted, even
                // though both have empty references.
                Assert.DoesNotContain(shop.Requests, r => r.Method == "DELETE");
            }
        }

        [Fact]
        public void PrestaShopsFeatureLookup_ByANameHoldingLimit_ReadsTheListOnce()
        {
            // Counts the feature requests; the server's lambda captures and increments it.
            int featurePages = 0;
            using (var shop = new LocalHttpServer(r =>
            {
                // The feature is answered three times at most, so that a loop that asks again
                // still ends.
                if (r.Path == "/api/product_features" && ++featurePages <= 3)
                    return new LocalHttpServer.Answer { Body = "{\"product_features\":[{\"id\":3}]}" };
                // After three answers the feature list comes back empty; any other path gets an
                // empty array.
                return new LocalHttpServer.Answer { Body = r.Path == "/api/product_features" ? "{\"product_features\":[]}" : "[]" };
            }))
            {
                // The helper is called only for its static authorisation of settings 951.
                PrestaShop(shop, out _, out _);
                var rest = typeof(ixraLio.Eksport.SendHelperREST).Assembly.GetType("ixraLio.Eksport.Shops.PrestaShopREST", true);
                var wrapper = rest.Assembly.GetType("ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatures.prestashop", true);
                var feature = rest.Assembly.GetType("ixraLio.Eksport.Shops.Definitions.PrestaShopREST.ProductFeatures.prestashopProduct_feature", true);

                // As the parameter export asks for a feature named "Edycja limitowana".
                var features = (System.Collections.IList)rest.GetMethod("DoCollectionRequest").MakeGenericMethod(wrapper, feature).Invoke(null, new object[]
                {
                    951, "product_features?filter[name]=%5BEdycja%20limitowana%5D&display=full", "product_features", SendHelperREST.TypeREST.GET, null, false
                });

                // The filter value [Edycja limitowana] contains "limit", the word the paging
                // queries carry (limit=0 in other tests). The list must still come from one
                // request with one feature, where repeated reads would have gathered up to three.
                Assert.Equal(1, features.Count);
                Assert.Single(shop.Requests, r => r.Path == "/api/product_features");
            }
        }

        [Fact]
        public void PrestaShopsParameterExport_LinksTheStoredValueEachParameterNames()
        {
            // Two features of the shop hold the value "Czarny", each after another one.
            string Last(string query, string filter) => System.Text.RegularExpressions.Regex.Matches(System.Uri.UnescapeDataString(query), @"filter\[" + filter + @"\]=\[([^\]]*)\]")
                .Cast<System.Text.RegularExpressions.Match>().Last().Groups[1].Value;
            // Last unescapes the query and returns the bracketed value of the last filter with the
            // given name, so the server answers by the feature name or feature id asked for last.
            using (var shop = new LocalHttpServer(r =>
            {
                bool firstPage = r.Query.Contains("limit=0");
                string body = "[]";
                // The feature named Kolor is id 3, and any other name gets id 4 (Kolor ramy).
                // Feature 3 has values 10 Biały and 11 Czarny, and any other feature has 20 Szary
                // and 21 Czarny. A PUT to products echoes id 5.
                if (r.Method == "GET" && r.Path == "/api/products") body = firstPage ? "{\"products\":[{\"id\":5,\"reference\":\"KUB-1\",\"associations\":{}}]}" : "[]";
                else if (r.Method == "GET" && r.Path == "/api/product_features" && firstPage)
                    body = Last(r.Query, "name") == "Kolor" ? "{\"product_features\":[{\"id\":3,\"name\":[{\"id\":1,\"Value\":\"Kolor\"}]}]}"
                        : "{\"product_features\":[{\"id\":4,\"name\":[{\"id\":1,\"Value\":\"Kolor ramy\"}]}]}";
                else if (r.Method == "GET" && r.Path == "/api/product_feature_values" && firstPage)
                    body = Last(r.Query, "id_feature") == "3"
                        ? "{\"product_feature_values\":[{\"id\":10,\"id_feature\":{\"Value\":3},\"value\":[{\"id\":1,\"Value\":\"Biały\"}]},"
                            + "{\"id\":11,\"id_feature\":{\"Value\":3},\"value\":[{\"id\":1,\"Value\":\"Czarny\"}]}]}"
                        : "{\"product_feature_values\":[{\"id\":20,\"id_feature\":{\"Value\":4},\"value\":[{\"id\":1,\"Value\":\"Szary\"}]},"
                            + "{\"id\":21,\"id_feature\":{\"Value\":4},\"value\":[{\"id\":1,\"Value\":\"Czarny\"}]}]}";
                else if (r.Method == "PUT" && r.Path == "/api/products") body = "{\"product\":[{\"id\":5}]}";
                return new LocalHttpServer.Answer { Body = body };
            }))
            {
                // The product helper supplies the static authorisation for 951 and the input's
                // address and key, which are copied to the parameter handler.
                PrestaShop(shop, out _, out var wejscie);
                var type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Parametr.PrestaAPI", true);
                object handler = System.Activator.CreateInstance(type, true);
                var input = (ixraLio.Eksport.Interface.input)type.GetProperty("Wejscie").GetValue(handler);
                input.Url = wejscie.Url;
                input.Login = wejscie.Login;
                input.IdUstawienia = 951;

                // GetMethod is given the parameter types, which selects the Dokladnie overload
                // that takes a list of ParametrHelper.
                Assert.True((bool)type.GetMethod("Dokladnie", new[] { typeof(List<ixraLio.ERP.web.ParametrHelper>) }).Invoke(handler, new object[]
                {
                    new List<ixraLio.ERP.web.ParametrHelper>
                    {
                        // Both parameters of product 5 have the value Czarny, and each must be
                        // linked to the Czarny value of its own feature.
                        new ixraLio.ERP.web.ParametrHelper { Symbol = "KUB-1", ProduktId = 5, Parametr = "Kolor", Wartosc = "Czarny" },
                        new ixraLio.ERP.web.ParametrHelper { Symbol = "KUB-1", ProduktId = 5, Parametr = "Kolor ramy", Wartosc = "Czarny" }
                    }
                }));

                // The features and values already exist, so nothing is created.
                Assert.DoesNotContain(shop.Requests, r => r.Method == "POST");
                var linked = JObject.Parse(shop.Requests.Single(r => r.Method == "PUT").Body)["product"][0]["associations"]["product_features"]["product_feature"];
                // Kolor links as 3:11 and Kolor ramy as 4:21; matching by the value alone could
                // have picked 11 or 21 for both. Sorting makes the order of the links irrelevant.
                Assert.Equal(new[] { "3:11", "4:21" }, linked.Select(f => (int)f["id"] + ":" + (int)f["id_feature_value"]["Value"]).OrderBy(f => f).ToArray());
            }
        }

        /// <summary>
        /// Creates a product handler of the named type through its non-public constructor and fills
        /// its input with the shop address and the api/key login.
        /// </summary>
        static (System.Type, object, ixraLio.Eksport.Interface.input) Handler(string name, string url)
        {
            var type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt." + name, true);
            object handler = System.Activator.CreateInstance(type, true);
            var wejscie = (ixraLio.Eksport.Interface.input)type.GetProperty("Wejscie").GetValue(handler);
            wejscie.Url = url;
            wejscie.Login = "api";
            wejscie.Pwd = "key";
            return (type, handler, wejscie);
        }

        [Fact]
        public void WooCommercesQuickPriceUpdate_SendsNoStockFields()
        {
            // Every call answers with an empty object.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{}" }))
            {
                var (type, handler, wejscie) = Handler("WooCommerce", shop.Url);
                // The quick price update is on and quick stock is off, with bezPromocji set.
                wejscie.Opcje.CzyAktualizowac = new CzyAktualizowac { CenaSzybka = true, StanSzybka = false };
                wejscie.Opcje.bezPromocji = true;
                var pack = new ixraLio.ERP.paczka();
                // The item's stock of 7 must not reach the shop.
                pack.Produkty.Add(new ixraLio.ERP.item { Symbol2 = "KUB-1", SklepId = "5", Ilosc = "7", Brutto1 = 123m, Widok = "on" });

                type.GetMethod("Szybka").Invoke(handler, new object[] { pack, new List<GroupPrice>() });

                // The first update entry of the products batch call carries the price 123 and no
                // stock fields at all.
                var update = JObject.Parse(shop.Requests.Single(r => r.Path.EndsWith("/products/batch")).Body)["update"][0];
                Assert.Equal(123m, (decimal)update["price"]);
                Assert.Null(update["manage_stock"]);
                Assert.Null(update["stock_quantity"]);
            }
        }

        [Fact]
        public void SellysUpdateOfAnExistingVariant_SendsOnlyTheEnabledFields_NotZeroPricesAndVat()
        {
            try
            {
                // The token endpoint gives a bearer token valid for 3600 seconds, and the product
                // list holds product 5; every other call answers 204 with no body.
                using (var shop = new LocalHttpServer(r => r.Path.EndsWith("/auth/access_token")
                    ? new LocalHttpServer.Answer { Body = "{\"access_token\":\"tok-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}" }
                    : r.Method == "GET" && r.Path == "/api/products"
                        ? new LocalHttpServer.Answer { Body = "{\"__metadata\":{\"page\":1,\"per_page\":50,\"page_count\":1,\"total_count\":1},\"data\":[{\"product_id\":5}]}" }
                        : new LocalHttpServer.Answer { Status = 204 }))
                {
                    // The setting's URL ends in subiekt/, yet the requests asserted below go to
                    // /api/... at the server's root.
                    var (type, handler, wejscie) = Handler("SellyAPI", shop.Url + "subiekt/");
                    // Price, VAT and stock updates are switched off.
                    wejscie.Opcje.CzyAktualizowac = new CzyAktualizowac { Cena = false, VAT = false, Stan = false };
                    var product = Product();
                    var variant = Product();
                    // The variant has attribute id 7, its own code and a barcode, and is attached
                    // to the product as a linked attribute product.
                    variant.Wlasciwosci.p_AtrybutId = 7;
                    variant.Wlasciwosci.p_PNcecha = "KUB-1-R";
                    variant.Wlasciwosci.p_kodkreskowy = "5900000000017";
                    product.PowiazaneAtrybutyProduktowe.Add(variant);
                    wejscie.Produkt = product;

                    Assert.True((bool)type.GetMethod("Dokladna").Invoke(handler, null));

                    // The existing variant is updated by a PUT to variants/7. The body carries the
                    // barcode as ean and leaves out the switched-off price and VAT fields as well
                    // as default and position, rather than sending them as zeros.
                    var update = JObject.Parse(shop.Requests.Single(r => r.Method == "PUT" && r.Path == "/api/products/variants/7").Body);
                    Assert.Equal("5900000000017", (string)update["ean"]);
                    foreach (string unset in new[] { "price", "price_discount_group_1", "price_discount_group_2", "price_discount_group_3", "vat", "default", "position" })
                        Assert.Null(update[unset]);
                }
            }
            finally
            {
                // The Selly token is static: it is let expire so other tests authorise again.
                typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Shops.SellyAPI", true).GetProperty("TokenExpireTime").SetValue(null, System.DateTime.Now);
            }
        }

        [Fact]
        public void ShopwaresImport_ReadsAnArticleWhosePseudoPriceHasCents()
        {
            // The article list gives id 11, and the article holds tax 23, price 123 and a
            // pseudo-price with cents, 149.99; anything else answers with an empty object.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path == "/api/articles" ? "{\"data\":[{\"id\":11}]}"
                    : r.Path == "/api/articles/11" ? "{\"success\":true,\"data\":{\"id\":11,\"name\":\"Kubek\",\"categories\":[],"
                        + "\"tax\":{\"id\":1,\"tax\":23},\"mainDetail\":{\"id\":3,\"number\":\"KUB-1\",\"inStock\":4,"
                        + "\"prices\":[{\"id\":9,\"customerGroupKey\":\"EK\",\"price\":123,\"pseudoPrice\":149.99}]}}}"
                    : "{}"
            }))
            {
                var (type, handler, wejscie) = Handler("ShopWareREST", shop.Url);

                // PobierzProdukty returns the shop's products in the first table of a DataSet.
                var ds = (System.Data.DataSet)type.GetMethod("PobierzProdukty").Invoke(handler, null);

                var row = ds.Tables[0].Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal("KUB-1", (string)row["Symbol"]);
                // Cena netto is 100, which is the price 123 with the 23% tax taken off (123 / 1.23
                // = 100).
                Assert.Equal(100m, System.Convert.ToDecimal(row["Cena netto"]));
            }
        }

        [Fact]
        public void WooCommercesImport_ReadsDotDecimalPricesAndWeights()
        {
            // The culture is set to en-US for the call and put back in finally, so later tests on
            // this thread keep their own culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                // Only page 1 of the products holds the item, with its price and weight as
                // dot-decimal strings.
                using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
                {
                    Body = r.Path.EndsWith("/products") && r.Query.Contains("page=1")
                        ? "[{\"id\":5,\"sku\":\"KUB-1\",\"name\":\"Kubek\",\"price\":\"12.50\",\"weight\":\"1.5\"}]"
                        : "[]"
                }))
                {
                    var (type, handler, wejscie) = Handler("WooCommerce", shop.Url);

                    var ds = (System.Data.DataSet)type.GetMethod("PobierzProdukty").Invoke(handler, null);

                    var row = ds.Tables[0].Rows.Cast<System.Data.DataRow>().Single();
                    // "12.50" reads as 12.5 and "1.5" reads as 1.5.
                    Assert.Equal(12.5m, System.Convert.ToDecimal(row["Cena netto"]));
                    Assert.Equal(1.5m, System.Convert.ToDecimal(row["Waga"]));
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
