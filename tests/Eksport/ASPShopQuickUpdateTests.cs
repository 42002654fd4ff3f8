/*
 * Drives the shop connector's quick update and its product read through reflection: the type is
 * found by name and created with Activator allowing a non-public constructor. Both run against a
 * local HTTP server that records each request. The quick update posts stock first and purchase
 * prices second, to paths under the configured webhook URL. It authenticates with the login split
 * at the bar plus the password, and matches the shop's per-item answers back to products by
 * symbol. The product read walks pages until the shop reports no next page and returns a DataSet
 * of products with net prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.ERP.web;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Produkt;
using Newtonsoft.Json.Linq;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// ASPShop's quick update (Szybka): the ERP package's stocks and purchase prices as the shop's
    /// webhook receives them, against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ASPShopQuickUpdateTests
    {
        [Fact]
        public void StockPerWarehouseIsStanLessRezerwacja_OnlyPositivePurchasePricesAreSent_AnswersAreMatchedBySymbol()
        {
            // The stock answer uses lower-case abc-1 with shop id 77 and reports XYZ-2 as unknown,
            // while the price answer accepts ABC-1.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("/stocks")
                    ? "{\"success\":true,\"data\":[{\"status\":true,\"msg\":\"\",\"product_code\":\"abc-1\",\"id\":77},{\"status\":false,\"msg\":\"unknown product\",\"product_code\":\"XYZ-2\"}]}"
                    : "{\"success\":true,\"data\":[{\"status\":true,\"msg\":\"\",\"product_code\":\"ABC-1\"}]}"
            }))
            {
                var pack = new paczka();
                // Ilosc gives the total stock, and each warehouse row gives its Stan and
                // Rezerwacja.
                var withStock = new item { Symbol2 = "ABC-1", Ilosc = "5", KodKreskowy = "5901234123457", CenaZakupu = 12.5m, KluczObcy = "11" };
                withStock.MagXml.Add(new webMagazynCecha { Magazyn = "MAG1", Stan = "10.5", Rezerwacja = "2" });
                // An empty reservation counts as none, so MAG2 sends 3.
                withStock.MagXml.Add(new webMagazynCecha { Magazyn = "MAG2", Stan = "3", Rezerwacja = "" });
                pack.Produkty.Add(withStock);
                pack.Produkty.Add(new item { Symbol2 = "XYZ-2", Ilosc = "1", CenaZakupu = 0m, KluczObcy = "12" });
                // A variant item, flagged CzyJestAtrybut; it is sent neither in stock nor in
                // prices.
                pack.Produkty.Add(new item { Symbol2 = "ABC-1-RED", Ilosc = "2", CzyJestAtrybut = true, CenaZakupu = 3m, KluczObcy = "13" });

                // The login holds user and token separated by a bar, and the password is sent
                // apart from both.
                var wejscie = new input { Url = server.Url + "webhook/", Login = "shop-user|tok-9", Pwd = "pw-9", IdUstawienia = 3 };
                Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt.ASPShop", true);
                object handler = Activator.CreateInstance(type, true);
                type.GetProperty("Wejscie").SetValue(handler, wejscie);

                // Szybka is given the package and an empty group price list.
                bool ok = (bool)type.GetMethod("Szybka").Invoke(handler, new object[] { pack, new List<GroupPrice>() });

                Assert.True(ok);
                Assert.Equal(new[] { "/webhook/stocks", "/webhook/prices" }, server.Requests.Select(r => r.Path).ToArray());

                var stocks = JObject.Parse(server.Requests[0].Body);
                Assert.Equal("shop-user", (string)stocks["auth_user"]);
                Assert.Equal("tok-9", (string)stocks["auth_token"]);
                Assert.Equal("pw-9", (string)stocks["auth_pwd"]);
                // The variant is left out, so only the two plain products are listed, in package
                // order.
                Assert.Equal(new[] { "ABC-1", "XYZ-2" }, stocks["stock"].Select(s => (string)s["product_code"]).ToArray());
                var abc = stocks["stock"][0];
                Assert.Equal(5m, (decimal)abc["stock_quantity"]);
                Assert.Equal("5901234123457", (string)abc["ean"]);
                Assert.Equal(new[] { "MAG1", "MAG2" }, abc["stocks"].Select(w => (string)w["warehouse"]).ToArray());
                // The per-warehouse qty is stock minus reservation: 10.5 - 2 = 8.5 for MAG1, and 3
                // - 0 = 3 for MAG2.
                Assert.Equal(new[] { 8.5m, 3m }, abc["stocks"].Select(w => (decimal)w["qty"]).ToArray());
                // An item without a barcode has no ean key at all.
                Assert.Null(stocks["stock"][1]["ean"]);

                var prices = JObject.Parse(server.Requests[1].Body);
                // XYZ-2 has a purchase price of 0 and is skipped, and the variant's price of 3 is
                // skipped too, leaving one entry.
                var price = Assert.Single(prices["prices"]);
                Assert.Equal("ABC-1", (string)price["product_code"]);
                Assert.Equal(12.5m, (decimal)price["price"]);

                // The answer for abc-1 yields product ABC-1 with shop id 77, so symbol matching
                // ignores case. The refused XYZ-2 is not in the output.
                var wyjscie = (output)type.GetProperty("Wyjscie").GetValue(handler);
                var sent = Assert.Single(wyjscie.Produkty);
                Assert.Equal("ABC-1", sent.Symbol);
                Assert.Equal(77L, sent.IdSklepu);
                var evLog = (List<EventLogHelper>)type.GetProperty("evLog").GetValue(handler);
                // The refusal is logged with the symbol between asterisks, together with the
                // shop's message.
                Assert.Contains(evLog, e => e.ErrMsg.Contains("*XYZ-2*") && e.ErrMsg.Contains("unknown product"));
            }
        }

        [Fact]
        public void ProductRead_FollowsThePagesUpToTheOneWithoutNextPage_AndKeepsItsProducts()
        {
            // The first page answers with a next page, and any request with page=2 in its query
            // gets the last page.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Query.Contains("page=2")
                    ? "{\"success\":true,\"data\":[{\"id\":2,\"code\":\"B-2\",\"vat\":0.23,\"price\":246}],\"paging\":{\"hasNextPage\":false,\"pageCount\":2}}"
                    : "{\"success\":true,\"data\":[{\"id\":1,\"code\":\"A-1\",\"vat\":0.23,\"price\":123}],\"paging\":{\"hasNextPage\":true,\"pageCount\":2}}"
            }))
            {
                var wejscie = new input { Url = server.Url + "webhook/", Login = "shop-user|tok-9", Pwd = "pw-9", IdUstawienia = 3 };
                Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt.ASPShop", true);
                object handler = Activator.CreateInstance(type, true);
                type.GetProperty("Wejscie").SetValue(handler, wejscie);

                var ds = (System.Data.DataSet)type.GetMethod("PobierzProdukty").Invoke(handler, null);

                // The first request has no query and the second asks for page 2. No third request
                // follows once hasNextPage is false.
                Assert.Equal(new[] { "", "?page=2" }, server.Requests.Select(r => r.Query ?? "").ToArray());
                Assert.Equal(new[] { "A-1", "B-2" }, ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Symbol"]).ToArray());
                // A gross price of 246 with VAT 0.23 gives a net of 246 / 1.23 = 200.
                Assert.Equal(200m, ds.Tables[0].Rows[1]["Cena netto"]);
            }
        }
    }
}
