/*
 * Imports shop orders through the connector's internal order handler against a local server that
 * answers the taxes route with one 23% rate and every other route with a single order numbered
 * 501. Each fetch builds a new handler, tells it that order 501 is already ERP order 42, and reads
 * back the documents it produced. The test covers three cases. With no start date that order is
 * skipped. An unreadable date falls back to the configured number of days before today. With a
 * readable date the same order comes back as a document whose KluczObcy is 42.
 */
using System;
using System.Linq;
using System.Web;
using bralaVik.web;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The WooCommerce order import (Zamowienia.WooCommerce.Pobierz): the shop's orders, read from
    /// a local server, become ERP documents.
    /// </summary>
    [Collection("SendHelperREST")]
    public class WooCommerceOrderImportTests
    {
        private const string Taxes = @"[{""id"":1,""country"":""PL"",""rate"":""23.0000"",""name"":""VAT"",""class"":""standard""}]";

        private const string Orders = @"[{
            ""id"":501,""number"":""501"",""status"":""processing"",""currency"":""PLN"",
            ""date_created"":""2026-12-01T10:00:00"",""customer_id"":0,""customer_note"":"""",
            ""total"":""24.60"",""total_tax"":""4.60"",""shipping_total"":""0.00"",""shipping_tax"":""0.00"",""discount_total"":""0.00"",
            ""payment_method"":""bacs"",""payment_method_title"":""Przelew"",
            ""billing"":{""first_name"":""Jan"",""last_name"":""Kowal"",""company"":"""",""address_1"":""Polna 1"",""address_2"":"""",""city"":""Warszawa"",""postcode"":""00-001"",""country"":""PL"",""email"":""jan@kowal.pl"",""phone"":""600100200""},
            ""shipping"":{""first_name"":""Jan"",""last_name"":""Kowal"",""company"":"""",""address_1"":""Polna 1"",""address_2"":"""",""city"":""Warszawa"",""postcode"":""00-001"",""country"":""PL"",""phone"":""600100200""},
            ""meta_data"":[],""shipping_lines"":[],""fee_lines"":[],""coupon_lines"":[],""tax_lines"":[],
            ""line_items"":[{""id"":1,""name"":""Kubek"",""product_id"":9,""variation_id"":0,""quantity"":2,""tax_class"":"""",
                ""subtotal"":""20.00"",""subtotal_tax"":""4.60"",""total"":""20.00"",""total_tax"":""4.60"",""taxes"":[{""id"":1,""total"":""4.60"",""subtotal"":""4.60""}],
                ""meta_data"":[],""sku"":""KUB-1"",""price"":10.00}]
        }]";

        /// <summary>
        /// Uses the input the handler already holds rather than setting a new one, and asserts here
        /// that Pobierz succeeds on every fetch, so callers only check the documents.
        /// </summary>
        private static dok[] Pobierz(LocalHttpServer server, string data)
        {
            Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia.WooCommerce", true);
            object handler = Activator.CreateInstance(type, true);
            var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
            wejscie.Url = server.Url;
            wejscie.Login = "ck_demo";
            wejscie.Pwd = "cs_demo";
            wejscie.Zam.Data = data;
            // ZamowieniaZPrzed is 7, so a fetch with no usable start date asks for orders after
            // today minus 7 days.
            wejscie.Zam.ZamowieniaZPrzed = 7;
            var current = (System.Collections.Generic.List<ixraLio.Data.zamowienia>)type.GetProperty("CurrentOrders").GetValue(handler);
            current.Add(new ixraLio.Data.zamowienia { lz_NumerSklepu = "501", lz_Zamowienie = 42 });
            Assert.True((bool)type.GetMethod("Pobierz").Invoke(handler, null));
            return ((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty.ToArray();
        }

        [Fact]
        public void WithNoStartDate_AnOrderImportedBefore_IsSkipped_AndAnUnreadableDateFetchesOnlyTheConfiguredDays()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = r.Path.EndsWith("/taxes") ? Taxes : Orders }))
            {
                Assert.Empty(Pobierz(server, null));
                Pobierz(server, "pierwszy grudnia");

                string expected = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
                // The loop covers the /orders requests of both earlier fetches, so the null start
                // date and the unreadable one must both send that date as the after parameter.
                foreach (var r in server.Requests.Where(r => r.Path.EndsWith("/orders")))
                    Assert.StartsWith(expected, HttpUtility.ParseQueryString(r.Query)["after"]);

                dok again = Assert.Single(Pobierz(server, "2026-12-01"));
                Assert.Equal("42", again.KluczObcy);
            }
        }
    }
}
