/*
 * Drives the Allegro listing window and the orders window through a live message loop. Each test
 * points the static RESTApi.ApiUrl at a LocalHttpServer, opens the window against a
 * TdsLoginServer, fires a button or a private handler, and pumps messages until the work ends. It
 * then checks the recorded HTTP requests, the SQL texts and the message box texts. The helpers
 * build settings objects with only the fields the windows need set. Pump closes message boxes as
 * they appear so modal dialogs never stall a test, and the shared collection makes the tests in
 * this class run one after another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using allegro_api.Formatki;
using allegro_api.Models;
using allegro_api.obiekty.Allegro;
using bralaVik.Cryptography;
using calbetro.Connection.Connection.Configuration;
using lormeVan.Get.Produkty;
using Newtonsoft.Json.Linq;
using SqlServerStandIn;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Allegro
{
    /// <summary>
    /// The Allegro listing window (a_aukcje_nowe) and the Allegro orders window (a_zamowienia) as
    /// Form1 opens them, against a local Allegro server (AllegroApiUrl) and a test TDS server:
    /// Eksportuj's worker, Wznawianie, Aktualizacja cen, the orders handed to the ERP.
    /// </summary>
    [Collection("Windows Forms display")]
    public class ListingWindowTests
    {
        /// <summary>
        /// Builds the Allegro settings with GetUninitializedObject, which skips constructors and
        /// field initializers, so every field not set here stays null, zero or false. The token set
        /// here is the one the tests later expect as "Bearer token-1".
        /// </summary>
        private static bralaVik.Rejestry.Helpers.Allegro Allegro()
        {
            var allegro = (bralaVik.Rejestry.Helpers.Allegro)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Allegro));
            allegro.RESTAccessToken = "token-1";
            allegro.RESTAccessTokenExpires = DateTime.Now.AddDays(1);
            allegro.StatusPobrania = new List<int> { 0 };
            return allegro;
        }

        /// <summary>
        /// Built the same uninitialized way; the price level is the only field set, and callers add
        /// more (the orders test sets the forced-customer fields).
        /// </summary>
        private static bralaVik.Rejestry.Helpers.Produkty Produkty()
        {
            var produkty = (bralaVik.Rejestry.Helpers.Produkty)FormatterServices.GetUninitializedObject(typeof(bralaVik.Rejestry.Helpers.Produkty));
            produkty.PoziomCenowy = "C-2";
            return produkty;
        }

        /// <summary>The window as Form1.OtwarcieWystawiania makes it, shown and loaded.</summary>
        private static a_aukcje_nowe Window(TdsLoginServer sql, int tryb, bool bezCeny, bool bezIlosci, bool wznawianie = false)
        {
            // Both connection strings point at the same test TDS server. The modes and flags are
            // set in the initializer, before Show, because showing the form starts the loading
            // worker that reads them.
            var form = new a_aukcje_nowe(null, sql.ConnStr, sql.ConnStr, "13", "w2s", "wapro2sklep")
            {
                IdUstawienia = 3,
                IdProgramu = 3,
                uAllegro = Allegro(),
                uProdukty = Produkty(),
                TrybPracy = tryb,
                WithoutPrice = bezCeny,
                WithoutQty = bezIlosci,
                Wznawianie = wznawianie
            };
            form.Show();
            // Returns only after the loading worker is idle (or after Pump's 30 second limit), so
            // the load queries are already in sql.Requests when the test starts asserting.
            Pump(() => !form.bWload.IsBusy);
            return form;
        }

        /// <summary>
        /// Runs the window's messages until done; message boxes are closed and their text kept.
        /// </summary>
        private static List<string> Pump(Func<bool> done)
        {
            // Collects the texts of the boxes closed during this call only; each call starts a
            // fresh list.
            var boxes = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The Windows Forms timer ticks on the thread that pumps messages, so it also
                // fires inside a modal box's own loop. That is what lets it find and close boxes
                // that would otherwise block the test.
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, because closing one changes
                    // Application.OpenForms while it is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // Every non-public string field of the box is joined with spaces after its
                        // title, in reflection order. The tests therefore use Contains rather than
                        // exact equality on these texts.
                        var text = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
                        boxes.Add(f.Text + ": " + string.Join(" ", text));
                        f.Close();
                    }
                };
                timer.Start();
                var sw = Stopwatch.StartNew();
                // done is checked before each pass. After 30 seconds the loop simply stops without
                // failing, and the assertions that follow report whatever did not happen.
                while (!done() && sw.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // One last pass handles messages queued by the step that made done true.
                Application.DoEvents();
            }

            return boxes;
        }

        /// <summary>
        /// Gives a marked row whose symbol comes from the ERP id; for example, Row(7001, 11, 5,
        /// 10m) is offer 7001, product 11, symbol "S-11", quantity 5 and price 10.
        /// </summary>
        private static AllegroViewModel Row(long aukcja, int subiekt, int ilosc, decimal cena)
        {
            return new AllegroViewModel { au_Aukcja = aukcja, ap_Subiekt = subiekt, Symbol = "S-" + subiekt, au_Ilosc = ilosc, au_Cena = cena, Eksport = true };
        }

        /// <summary>
        /// Calls a private event handler by name with a null sender. A wrong name makes GetMethod
        /// return null and the call throw NullReferenceException, and an exception in the handler
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Invoke(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Eksportuj_sends_the_marked_offers_quantity_and_erp_price_and_gives_the_buttons_back()
        {
            // Every request gets the same reply: a command id and a task count of one success and
            // no failures.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"id\":\"x\",\"taskCount\":{\"total\":1,\"success\":1,\"failed\":0}}" }))
            using (var sql = new TdsLoginServer())
            {
                RESTApi.ApiUrl = server.Url;
                using (var form = Window(sql, 1, false, false))
                {
                    // Loading read the offers, the price lists and the ERP prices at the shop's level.
                    Assert.Contains(sql.Requests, q => q.Contains("allegro_aukcje"));
                    Assert.Contains(sql.Requests, q => q.Contains("FROM allegro_cenniki"));
                    Assert.Contains(sql.Requests, q => q.Contains("FROM CENA_ARTYKULU WHERE ID_CENY = @poziom"));

                    // Replaces the loaded rows. Only 7001 stays marked, and only product 11 has an
                    // ERP price, so one offer should be sent with price 12.5 instead of its
                    // listing price of 10.
                    form.Auctions = new List<AllegroViewModel> { Row(7001, 11, 5, 10m), Row(7002, 12, 3, 20m) };
                    form.Auctions[1].Eksport = false;
                    form.lProductPrices = new List<ProductPrices> { new ProductPrices { Subiekt = 11, Cena = 12.5m } };

                    form.butExport.PerformClick();
                    // The button is checked right after the click, before any pumping, so it must
                    // be disabled synchronously before the worker runs.
                    Assert.False(form.butExport.Enabled);
                    // Waits both for the worker to finish and for the button to come back, because
                    // the button is re-enabled only after the worker ends.
                    var boxes = Pump(() => !form.bWexport.IsBusy && form.butExport.Enabled);

                    // Two requests, both for 7001: the quantity command first, then the price
                    // command. The unmarked 7002 sends nothing.
                    Assert.Equal(2, server.Requests.Count);
                    var qty = server.Requests[0];
                    Assert.Equal("PUT", qty.Method);
                    Assert.StartsWith("/sale/offer-quantity-change-commands/", qty.Path);
                    Assert.Equal("Bearer token-1", qty.Headers["Authorization"]);
                    var body = JObject.Parse(qty.Body);
                    Assert.Equal(5, (int)body["modification"]["value"]);
                    Assert.Equal("FIXED", (string)body["modification"]["changeType"]);
                    Assert.Equal("7001", (string)body["offerCriteria"][0]["offers"][0]["id"]);
                    var price = server.Requests[1];
                    Assert.Equal("PUT", price.Method);
                    Assert.StartsWith("/offers/7001/change-price-commands/", price.Path);
                    Assert.Equal(12.5m, (decimal)JObject.Parse(price.Body)["input"]["buyNowPrice"]["amount"]);

                    Assert.True(form.butExport.Enabled);
                    Assert.False(form.butPrzerwij.Enabled);
                    // After a success, the row's current quantity and price take the sent values
                    // (5 and 12.5) and are written back with an UPDATE of allegro_aukcje.
                    Assert.Equal(5, form.Auctions[0].au_AktIlosc);
                    Assert.Equal(12.5m, form.Auctions[0].au_AktCena);
                    Assert.Contains(sql.Requests, q => q.Contains("UPDATE allegro_aukcje SET au_AktIlosc"));
                    Assert.Contains(boxes, b => b.Contains("Ofert: 1, błędów: 0"));
                    form.Close();
                }
            }
        }

        [Fact]
        public void Stock_update_sends_only_quantities_and_incrementally_only_what_changed_and_refusals_are_reported()
        {
            // Any request whose body mentions 7003 is refused with a 422 and an error list; every
            // other request succeeds with a command id.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = r.Body.Contains("7003") ? 422 : 200, Body = r.Body.Contains("7003") ? "{\"errors\":[{\"code\":\"E\",\"message\":\"Zła ilość\",\"userMessage\":\"Zła ilość\"}]}" : "{\"id\":\"x\"}" }))
            using (var sql = new TdsLoginServer())
            {
                RESTApi.ApiUrl = server.Url;
                using (var form = Window(sql, 3, true, false))
                {
                    // This row's current quantity already equals its quantity (5 and 5), so the
                    // incremental mode must skip it.
                    var same = Row(7001, 11, 5, 10m);
                    same.au_AktIlosc = 5;
                    form.Auctions = new List<AllegroViewModel> { same, Row(7002, 12, 3, 20m), Row(7003, 13, 4, 20m) };
                    // Product 12 has an ERP price, but the window runs without price, so no price
                    // command may be sent.
                    form.lProductPrices = new List<ProductPrices> { new ProductPrices { Subiekt = 12, Cena = 99m } };

                    form.butExport.PerformClick();
                    var boxes = Pump(() => !form.bWexport.IsBusy && form.butExport.Enabled);

                    // Of the three rows, 7001 is skipped as unchanged, so only 7002 and then 7003
                    // are sent, both as quantity commands.
                    Assert.Equal(2, server.Requests.Count);
                    Assert.All(server.Requests, r => Assert.StartsWith("/sale/offer-quantity-change-commands/", r.Path));
                    Assert.Equal("7002", (string)JObject.Parse(server.Requests[0].Body)["offerCriteria"][0]["offers"][0]["id"]);
                    Assert.Null(form.Auctions[2].au_AktIlosc);
                    // The refused 7003 keeps a null current quantity. The summary counts all three
                    // rows with one error, and quotes the offer, the quantity it tried and
                    // Allegro's userMessage.
                    Assert.Contains(boxes, b => b.Contains("Ofert: 3, błędów: 1") && b.Contains("7003: ilość 4: Opis: Zła ilość"));
                    form.Close();
                }
            }
        }

        [Fact]
        public void Wznawianie_loads_the_ended_offers_and_resumes_them()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 201, Body = "{}" }))
            using (var sql = new TdsLoginServer())
            {
                RESTApi.ApiUrl = server.Url;
                using (var form = Window(sql, 0, false, false, true))
                {
                    // The first offers query of the load is the one the resume mode must limit to
                    // ended offers.
                    string load = sql.Requests.First(q => q.Contains("allegro_aukcje"));
                    Assert.Contains("AND (1 = [Extent1].[au_Zakonczona])", load);
                    // The menu item is a private field, so it is read by reflection; in resume
                    // mode it has to be both available and enabled.
                    var item = (ToolStripMenuItem)typeof(a_aukcje_nowe).GetField("wznówAukcjeToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.True(item.Available && item.Enabled);

                    form.Auctions = new List<AllegroViewModel> { Row(7009, 19, 1, 1m) };
                    // The click is queued on a timer so that it runs inside Pump's loop. Any modal
                    // box the handler opens is then closed by Pump's timer instead of blocking
                    // this thread.
                    var t = new System.Windows.Forms.Timer { Interval = 10 };
                    // Stopping first makes sure the click happens only once.
                    t.Tick += (s, e) => { t.Stop(); item.PerformClick(); };
                    t.Start();
                    // Waits for the first request and for no box to be open, so a closing
                    // confirmation box has also been handled.
                    Pump(() => server.Requests.Count > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox")));

                    // The one row becomes exactly one publication command with action ACTIVATE for
                    // offer 7009.
                    var cmd = Assert.Single(server.Requests);
                    Assert.Equal("PUT", cmd.Method);
                    Assert.StartsWith("/sale/offer-publication-commands/", cmd.Path);
                    var body = JObject.Parse(cmd.Body);
                    Assert.Equal("ACTIVATE", (string)body["publication"]["action"]);
                    Assert.Equal("7009", (string)body["offerCriteria"][0]["offers"][0]["id"]);
                    form.Close();
                }
            }
        }

        [Fact]
        public void Aktualizacja_cen_sends_the_erp_price_not_the_listing_price()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{}" }))
            using (var sql = new TdsLoginServer())
            {
                RESTApi.ApiUrl = server.Url;
                // The window runs without quantity, so only the price update is under test here.
                using (var form = Window(sql, 0, false, true))
                {
                    form.Auctions = new List<AllegroViewModel> { Row(7001, 11, 5, 10m), Row(7002, 12, 3, 20m) };
                    // Only product 11 has an ERP price, so 7002 must not be sent and 7001 must get
                    // 14.99 instead of its listing price of 10.
                    form.lProductPrices = new List<ProductPrices> { new ProductPrices { Subiekt = 11, Cena = 14.99m } };
                    var t = new System.Windows.Forms.Timer { Interval = 10 };
                    t.Tick += (s, e) => { t.Stop(); Invoke(form, "cenToolStripMenuItem_Click"); };
                    t.Start();
                    Pump(() => server.Requests.Count > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox")));

                    var patch = Assert.Single(server.Requests);
                    Assert.Equal("PATCH", patch.Method);
                    Assert.Equal("/sale/product-offers/7001", patch.Path);
                    // The amount goes out as the JSON string "14.99", and the row's current price
                    // takes the same value.
                    Assert.Equal("14.99", (string)JObject.Parse(patch.Body)["sellingMode"]["price"]["amount"]);
                    Assert.Equal(14.99m, form.Auctions[0].au_AktCena);
                    form.Close();
                }
            }
        }

        [Fact]
        public void Zamowienia_hands_the_imported_orders_to_the_erp()
        {
            // One checkout form with one line item for offer 7700. The invoice is for a company
            // with a tax id, so the buyer should be looked up by NIP.
            string form = "{\"checkoutForms\":[{\"id\":\"5e0a1b2c-3d4e-4f50-8a61-728394a5b6c7\","
                + "\"buyer\":{\"id\":\"501\",\"email\":\"k@x.pl\",\"login\":\"kupiec\",\"firstName\":\"Jan\",\"lastName\":\"Nowak\",\"address\":{\"street\":\"Polna 1\",\"city\":\"Kraków\",\"postCode\":\"30-001\",\"countryCode\":\"PL\"}},"
                + "\"payment\":{\"type\":\"ONLINE\",\"id\":\"p1\",\"paidAmount\":{\"amount\":\"123.00\"}},\"fulfillment\":{\"status\":\"NEW\"},"
                + "\"delivery\":{\"address\":{\"firstName\":\"Jan\",\"lastName\":\"Nowak\",\"street\":\"Polna 1\",\"city\":\"Kraków\",\"zipCode\":\"30-001\",\"countryCode\":\"PL\"},\"method\":{\"name\":\"Kurier\"},\"cost\":{\"amount\":\"0.00\"}},"
                + "\"invoice\":{\"required\":true,\"address\":{\"street\":\"Polna 1\",\"city\":\"Kraków\",\"zipCode\":\"30-001\",\"countryCode\":\"PL\",\"company\":{\"name\":\"Kubki Sp. z o.o.\",\"taxId\":\"5861234567\"}}},"
                + "\"lineItems\":[{\"offer\":{\"id\":7700,\"name\":\"Kubek\"},\"quantity\":1,\"price\":{\"amount\":\"123.00\"},\"selectedAdditionalServices\":[],\"boughtAt\":\"2024-05-02T10:00:00Z\"}]}],"
                + "\"count\":1,\"totalCount\":1}";
            // Every request, whatever its path, gets the same order list back.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = form }))
            using (var sql = new TdsLoginServer())
            {
                // The symbol procedure returns its output parameters as this dictionary: symbol,
                // price and unit.
                sql.Procedures["sp_SetSymbol"] = () => new Dictionary<string, object> { { "@symbol", "KUB-1" }, { "@cena", 23m }, { "@jms", "szt." } };
                // WAPRO MAG knows the company buyer by its NIP.
                var kontrahent = new System.Data.DataTable();
                kontrahent.Columns.Add("ID_KONTRAHENTA", typeof(int));
                kontrahent.Rows.Add(77);
                // Only the NIP lookup returns a row (customer 77); every other query gets no
                // result table.
                sql.Results = q => q.Contains("FROM KONTRAHENT WHERE NIP = @wartosc") ? kontrahent : null;
                RESTApi.ApiUrl = server.Url;
                // The retail customer is forced only for buyers without NIP.
                var produkty = Produkty();
                produkty.CzyWymusicSymbolKontrahenta = true;
                produkty.CzyWymusicSymbolBezNip = true;
                produkty.SymbolWymuszonegoKontrahenta = "DETAL";
                // The stored connection uses the test server's port, and the password is encrypted
                // with the application's own key, as stored settings are.
                var config = new ConnectionSetupTests.Stored { Server = "127.0.0.1," + sql.Port, DatabaseName = "Firma", UserName = "sa", Password = CryptoDES.Encrypt("x", CryptoKey.getCryptoKey()) };
                using (var window = new allegro_api.Formatki.Allegro.a_zamowienia(config, sql.ConnStr, sql.ConnStr, "emow2s", "Firma", "wapro2sklep")
                {
                    IdFirmy = 1,
                    IdProgramu = 3,
                    IdUstawienia = 3,
                    uAllegro = Allegro(),
                    uProdukty = produkty,
                    VatMaps = new List<lormeVan.Set.Zamowienia.VatMap>()
                })
                {
                    window.Show();
                    var t = new System.Windows.Forms.Timer { Interval = 10 };
                    bool clicked = false;
                    // clicked is set only after the handler returns. Pump therefore covers the
                    // whole synchronous import, including every box it shows.
                    t.Tick += (s, e) => { t.Stop(); Invoke(window, "btnPobierz_Click"); clicked = true; };
                    t.Start();
                    var boxes = Pump(() => clicked);

                    // The import first looks for an existing order by the customer's number, and
                    // one of the boxes names offer 7700.
                    Assert.Contains(sql.Requests, q => q.Contains("FROM ZAMOWIENIE WHERE NR_ZAM_KLIENTA = @numer"));
                    Assert.Contains(boxes, b => b.Contains("7700: "));
                    Assert.Contains(sql.Requests, q => q.Contains("FROM KONTRAHENT WHERE NIP = @wartosc"));
                    // Because the NIP lookup finds customer 77, neither the lookup by name nor the
                    // missing-customer message may occur.
                    Assert.DoesNotContain(sql.Requests, q => q.Contains("FROM KONTRAHENT WHERE NAZWA = @wartosc"));
                    Assert.DoesNotContain(boxes, b => b.Contains("Nie znaleziono kontrahenta"));
                    window.Close();
                }
            }
        }
    }
}
