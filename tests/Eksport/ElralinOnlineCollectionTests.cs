/*
 * Exercises the elralin.online client through reflection, reaching its types by name in the
 * SendHelperREST assembly. The category test calls the static DoCollectionRequest directly. The
 * two order tests share RunOnGermanOrder. It puts a EUR rate into the order importer's private
 * static rate list, points the importer's input at a local server and invokes one public method by
 * name. The rates and SendHelperREST's headers are put back in finally blocks, since the tests of
 * the SendHelperREST collection share them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using bralaVik.web;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The elralin.online client's batch reading (ixraLio.Eksport.Shops.ELRALINOnline.DoCollectionRequest)
    /// and its order download, against a local server, which reads "limit" as the offset of a batch.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ElralinOnlineCollectionTests
    {
        [Fact]
        public void Categories_AreReadBatchByBatch_UntilAnEmptyOne()
        {
            using (var shop = new LocalHttpServer(r =>
            {
                string body = "{\"Categories\":[]}";
                // Batches at offsets 0 and 100 hold two categories and one category; every other
                // offset gets an empty list. The trailing & stops a query such as limit=1000& from
                // matching the limit=100 case.
                if (r.Query.Contains("limit=0&"))
                    body = "{\"Categories\":[{\"Id\":1},{\"Id\":2}]}";
                else if (r.Query.Contains("limit=100&"))
                    body = "{\"Categories\":[{\"Id\":3}]}";
                return new LocalHttpServer.Answer { Body = body };
            }))
            {
                var type = typeof(SendHelperREST).Assembly.GetType("ixraLio.Eksport.Shops.ELRALINOnline", true);
                var root = type.Assembly.GetType("ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Categories.Root", true);
                var category = type.Assembly.GetType("ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Categories.Category", true);
                // Invoked with a null target, so the client is set up through static members; the
                // address and credentials must be in place before DoCollectionRequest runs.
                type.GetMethod("SetAuthorizationParams").Invoke(null, new object[] { shop.Url, "token", "hash" });
                try
                {
                    // DoCollectionRequest<Root, Category> gets the method name, the name of the
                    // JSON array ("Categories"), the HTTP verb and the query parameters, and
                    // returns the gathered items as a list.
                    var categories = (IList)type.GetMethod("DoCollectionRequest").MakeGenericMethod(root, category).Invoke(null, new object[]
                    {
                        "GetCategories", "Categories", SendHelperREST.TypeREST.GET, new Dictionary<string, string> { { "hash", "hash" } }
                    });

                    // The short second batch (one item where the first had two) does not end the
                    // reading. A third request, at the next offset, gets the empty list. That
                    // gives ids 1, 2, 3 from three requests.
                    Assert.Equal(new[] { 1, 2, 3 }, categories.Cast<object>().Select(c => (int)category.GetProperty("Id").GetValue(c)));
                    Assert.Equal(3, shop.Requests.Count);
                }
                finally
                {
                    // Clears the shared static headers even when an assertion fails, so later
                    // tests in the collection start with none.
                    SendHelperREST.ClearHeaders();
                }
            }
        }

        // A paid order of a German buyer: 528.90 PLN gross, 123.00 EUR at the rate 4.30 set below.
        private const string GermanOrder = @"[{""Id"":77,""ExtensionOrder"":""PAYU-77"",""Date"":""2026-12-01T10:00:00"",""Completed"":true,
                ""NetAmount"":430.00,""GrossAmount"":528.90,
                ""Company"":{""fir_Id"":5,""fir_Nazwa"":""Muster GmbH"",""fir_NIP"":""DE123456789"",""fir_Adres"":""Hauptstr. 1"",
                    ""fir_Kod"":""10115"",""fir_Miasto"":""Berlin"",""fir_Mail"":""buch@example.de""},
                ""CompanyOrderLines"":[{""Id"":1,""Name"":""Wsparcie"",""Qty"":1,""NetPrice"":430.00,""GrossPrice"":528.90,
                    ""VATRate"":23,""VATSymbol"":""23"",""EmoId"":0,""Software"":{""soft_Id"":3,""soft_Code"":""W2S""}}]}]";

        /// <summary>
        /// Runs the order importer's given method against a local server that lists GermanOrder,
        /// with the EUR rate at 4.30.
        /// </summary>
        private static object RunOnGermanOrder(string method, out object handler, out Type type)
        {
            // Only the first page (limit=0) lists the order; later pages get an empty JSON array,
            // so the order is listed once.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = r.Query.Contains("limit=0") ? GermanOrder : "[]" }))
            {
                type = typeof(SendHelperREST).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia.ELRALINOnline", true);
                // lCurrencies is a private static field. The rate list is written straight into
                // it, replacing any rates already there, and its EUR entry of 4.30 drives the
                // conversions asserted below.
                FieldInfo rates = type.GetField("lCurrencies", BindingFlags.Static | BindingFlags.NonPublic);
                rates.SetValue(null, new List<ixraLio.objekty.waluty.kurs.waluty> { new ixraLio.objekty.waluty.kurs.waluty { ISO = "EUR", Kurs = 4.30m } });
                try
                {
                    // The true flag lets Activator use a non-public parameterless constructor.
                    handler = Activator.CreateInstance(type, true);
                    var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                    wejscie.Url = shop.Url;
                    wejscie.Pwd = "hash";
                    // Invokes the named public parameterless method. Both out values are already
                    // set at this point, so callers can read the handler's output afterwards.
                    return type.GetMethod(method).Invoke(handler, null);
                }
                finally
                {
                    // Resets the rates to an empty list so no later test converts with 4.30.
                    rates.SetValue(null, new List<ixraLio.objekty.waluty.kurs.waluty>());
                    SendHelperREST.ClearHeaders();
                }
            }
        }

        [Fact]
        public void APaidOrderOfAGermanBuyer_ConvertedToEuro_IsPaidInFullInEuro()
        {
            Assert.True((bool)RunOnGermanOrder("Pobierz", out object handler, out Type type));

            dok d = Assert.Single(((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty);
            Assert.Equal("EUR", d.Waluta);
            // 528.90 PLN gross / 4.30 = 123.00 EUR.
            Assert.Equal(123.00m, d.Suma);
            // The order is Completed, and the paid amount must be the converted sum, not the PLN
            // one.
            Assert.Equal(d.Suma, d.Dok_Zaplacono);
        }

        [Fact]
        public void TheInvoiceOfAGermanBuyer_ConvertedToEuro_TotalsInEuro()
        {
            var invoice = Assert.Single((List<ixraLio.Eksport.Interface.Documents.Invoice>)RunOnGermanOrder("GetInvoice", out _, out _));

            Assert.Equal("EUR", invoice.currency);
            Assert.Equal(123.00m, invoice.total_price_brutto);
            // 430.00 PLN net / 4.30 = 100.00 EUR.
            Assert.Equal(100.00m, invoice.total_price_netto);
        }
    }
}
