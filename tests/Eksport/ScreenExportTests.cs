/*
 * Builds the shop export classes the way the screens do, each with its own application name and
 * with Webserwis and Produkty settings built on the TdsLoginServer connection string. Each class
 * is then checked against a local server. The tests cover category download with Basic
 * authentication and paging, and a category tree with letter symbols. They also cover sending a
 * new top-level category, an order import whose shop handler has no download method, and an order
 * import that turns Cyrillic delivery data into Latin letters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The shop export classes as the WAPRO and Sklep screens make them: each screen passes its own
    /// application name and the shop's settings (Webserwis, Produkty), and the export reads this
    /// program's settings from them whatever the name.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ScreenExportTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and calls Dispose after it, so every test gets
        /// its own TdsLoginServer.
        /// </summary>
        readonly TdsLoginServer sql = new TdsLoginServer();

        public void Dispose() => sql.Dispose();

        // The shop's settings as Form1.OdpalUstawienia loads them (the stand-in holds none), pointed at url.
        Webserwis Shop(string type, string url)
        {
            // The settings object is built from the connection string, then its type, URL and
            // credentials are set directly.
            var web = new Webserwis(sql.ConnStr, "Webserwis", 1);
            web.typWebserwisu = type;
            web.Serwis = url;
            web.Login = "ck_demo";
            web.Pwd = "cs_demo";
            return web;
        }

        [Fact]
        public void SklepKategorie_PassingItsConnectionStringAsTheName_DownloadsTheShopsCategoriesWithTheShopsLogin()
        {
            // Only the first page holds a category; later pages are empty, so paging stops after
            // it.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            { Body = r.Query.Contains("page=1") ? "[{\"id\":15,\"name\":\"Buty\",\"parent\":0}]" : "[]" }))
            {
                // s_kategorie.zaladuj: new kategorie(ConnStr, IdUstawienia, uWebserwis, uProdukty, ConnStr, null)
                var export = new kategorie(sql.ConnStr, 1, Shop("WooCommerce", server.Url), new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr, null);

                var categories = export.PobierzXML();

                // Single also proves that the empty later page added nothing.
                Assert.Equal("Buty", Assert.Single(categories).Nazwa);
                var request = server.Requests[0];
                Assert.Equal("/wp-json/wc/v3/products/categories", request.Path);
                // The Basic header is the Base64 of login:password, here ck_demo:cs_demo.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("ck_demo:cs_demo")), request.Headers["Authorization"]);
            }
        }

        [Fact]
        public void GroupExportToSelly_AddsTheFirstCategoryOfAShopWithoutCategories()
        {
            // Replies by route: the token path returns a bearer token, any GET sees a shop with no
            // categories, and any other request gets back a created category with id 77.
            using (var server = new LocalHttpServer(r =>
                r.Path == "/api/auth/access_token" ? new LocalHttpServer.Answer { Body = "{\"access_token\":\"tok-k\",\"token_type\":\"Bearer\",\"expires_in\":3600}" }
                : r.Method == "GET" ? new LocalHttpServer.Answer { Body = "{\"statuscode\":200,\"data\":[]}" }
                : new LocalHttpServer.Answer { Body = "{\"statuscode\":200,\"data\":{\"category_id\":77,\"parent_id\":0,\"name\":\"Buty\"}}" }))
            {
                // w_grupa.ExportKategorii: a top-level ERP group (no mapped parent) sent the new way.
                var kat = new kategorie("wapro2sklep", 1, Shop("Selly API", server.Url + "subiekt/"), new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr) { NewWay = true, IdRodzicaSklepowego = 0 };

                // ErrMsg is shown as the failure message if the send fails.
                Assert.True(kat.WyslijKategorie("Buty", "7", "0"), kat.ErrMsg);

                // The shop's new category id is taken from the create reply.
                Assert.Equal("77", kat.IdKategoriiSklepowej);
                // Exactly one POST goes to the categories path at the server root, even though the
                // shop URL ends in subiekt/.
                var add = Assert.Single(server.Requests, r => r.Method == "POST" && r.Path == "/api/categories");
                Assert.Contains("\"name\":\"Buty\"", add.Body);
            }
        }

        [Fact]
        public void SklepKategorie_FromExtremeCommerce_KeepsTheTreeOfCategoriesWithLetterSymbols()
        {
            // The root element is its own parent; BUTY and ODZIEZ hang under it and KOZAKI under
            // BUTY, all with letter symbols.
            const string categories = @"{""elements"":[
                {""symbol"":""root"",""parentSymbol"":""root"",""properties"":[{""lang"":""pl"",""symbol"":""_name"",""value"":""Katalog""}]},
                {""symbol"":""BUTY"",""parentSymbol"":""root"",""properties"":[{""lang"":""pl"",""symbol"":""_name"",""value"":""Buty""}]},
                {""symbol"":""KOZAKI"",""parentSymbol"":""BUTY"",""properties"":[{""lang"":""pl"",""symbol"":""_name"",""value"":""Kozaki""}]},
                {""symbol"":""ODZIEZ"",""parentSymbol"":""root"",""properties"":[{""lang"":""pl"",""symbol"":""_name"",""value"":""Odzież""}]}]}";
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = categories }))
            {
                // s_kategorie.zaladuj, which builds its tree from the categories with Rodzic 0 down.
                var export = new kategorie(sql.ConnStr, 1, Shop("Extreme Commerce", server.Url), new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr, null);

                var list = export.PobierzXML();

                var buty = Assert.Single(list, c => c.Nazwa == "Buty");
                var odziez = Assert.Single(list, c => c.Nazwa == "Odzież");
                var kozaki = Assert.Single(list, c => c.Nazwa == "Kozaki");
                // Top-level categories get Rodzic 0, each letter symbol gets its own numeric Id,
                // and a child's Rodzic is its parent's Id.
                Assert.Equal(0, buty.Rodzic);
                Assert.Equal(0, odziez.Rodzic);
                Assert.NotEqual(buty.Id, odziez.Id);
                Assert.Equal(buty.Id, kozaki.Rodzic);
                // Path joins the names from the top level down, separated by a backslash.
                Assert.Equal("Buty\\Kozaki", kozaki.Path);
                Assert.Equal("/api/view/default/categories", server.Requests[0].Path);
            }
        }

        [Fact]
        public void OrderImportFromSote_EndsWithTheHandlersNotImplementedMessage()
        {
            // The order import's fetch (zamowienia.Wyslij) reads the shop handler's messages from its evLog.
            var orders = new zamowienia("wapro2sklep", 1, Shop("Sote WebAPI", "http://127.0.0.1:9/"), new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr);

            // Status 1 is requested with empty lists of known orders and ERP orders; no server is
            // started for the URL in this test.
            var fetched = orders.Wyslij(new zamowienia.Dane { Status = new List<int> { 1 } }, new List<ixraLio.Data.zamowienia>(), new List<ixraLio.Eksport.Interface.Documents.ERPOrders>());

            Assert.Empty(fetched);
            // ErrMsg holds the handler's message followed by a newline.
            Assert.Equal("Metoda pobierania zamówień nie jest zaimplementowana!" + Environment.NewLine, orders.ErrMsg);
        }

        [Fact]
        public void OrderImport_WithEnglishCharacters_WritesACyrillicDeliveryAddressInLatin()
        {
            // The buyer's data is in Latin letters and the delivery data in Cyrillic.
            const string order = @"{""items"":[{""id"":502,""client_firstname"":""Olena"",""client_lastname"":""Petrenko"",
                ""client_address"":""Polna 1"",""client_postcode"":""00-001"",""client_city"":""Warszawa"",""order_status_id"":1,
                ""delivery_name"":""Олена Петренко"",""delivery_address"":""Хрещатик 1"",""delivery_postcode"":""01001"",""delivery_city"":""Київ"",
                ""created_at"":""2026-12-01 10:00:00"",
                ""orderProducts"":[{""product_id"":9,""quantity"":1,""net_price"":10.00,""gross_price"":12.30}],
                ""products"":[{""id"":9,""name"":""Kubek"",""code"":""KUB-1"",""tax_rate"":23}]}],""_meta"":{""pageCount"":1}}";
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = order }))
            {
                // s_zam's fetch with the shop's "change to English characters" setting.
                var orders = new zamowienia("wapro2sklep", 1, Shop("Mindgroup", server.Url), new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr);
                // ChangeOrdersDataToEnglishChars is set so that the delivery name, street and city
                // come back in Latin letters.
                var fetched = orders.Wyslij(new zamowienia.Dane { Status = new List<int> { 1 }, ChangeOrdersDataToEnglishChars = true },
                    new List<ixraLio.Data.zamowienia>(), new List<ixraLio.Eksport.Interface.Documents.ERPOrders>());

                // Adresy is cast to adres before the delivery address, type 2, is picked.
                var delivery = System.Linq.Enumerable.Single(System.Linq.Enumerable.Cast<bralaVik.web.adres>(Assert.Single(fetched).Adresy), a => a.Typ == "2");
                Assert.Equal("Olena", delivery.Imie);
                // The city and street are transliterated letter by letter, as the asserted values
                // show.
                Assert.Equal("Kyyiv", delivery.Miasto);
                Assert.Equal("Khreshchatyk 1", delivery.Ulica);
            }
        }
    }
}
