/*
 * Exercises order connectors, each created by name through reflection, against a local server that
 * routes replies by method and path. The AtomStoreREST download gets a token, lists the orders,
 * and must turn an order without a shipping method into a document with three addresses. The
 * ERPBOX tests check two things: a rejected send without a message fails and is logged with its
 * HTTP code, and a downloaded item keeps an 8 percent VAT rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// Order connectors (Zamowienia.*) against a local server: the AtomStore REST order download
    /// and the ERPBOX (Apilo) order send and download.
    /// </summary>
    [Collection("SendHelperREST")]
    public class OrderImportTests
    {
        /// <summary>
        /// The connector name is appended to the Zamowienia namespace. GetType with true throws for
        /// an unknown name, and CreateInstance with true accepts a non-public constructor.
        /// </summary>
        private static object Handler(string connector, out Type type)
        {
            type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia." + connector, true);
            return Activator.CreateInstance(type, true);
        }

        [Fact]
        public void AtomStoreREST_APrivateBuyersOrderWithoutShippingMethod_IsImportedWithCustomerAndPayerAddresses()
        {
            // A buyer without a company name, identical payment and shipping addresses, and one
            // product bought in two units.
            const string order = @"{""id"":7,""created"":""2026-12-01 10:00:00"",""value"":24.60,
                ""user"":{""id"":3,""email"":""jan@example.com"",""username"":""""},
                ""payment_address"":{""firstname"":""Jan"",""lastname"":""Kowalski"",""street"":""Polna"",""street_number_1"":""1"",
                    ""postcode"":""00-001"",""city"":""Warszawa"",""phone"":""600100200""},
                ""shipping_address"":{""firstname"":""Jan"",""lastname"":""Kowalski"",""street"":""Polna"",""street_number_1"":""1"",
                    ""postcode"":""00-001"",""city"":""Warszawa"",""phone"":""600100200""},
                ""products"":[{""product"":{""id"":9,""code"":""KUB-1""},""product_name"":""Kubek"",""quantity"":2,
                    ""price"":{""netto"":10.00,""brutto"":12.30},""tax"":{""rate"":23}}]}";
            // The authorize path returns a token and the index path returns one page holding the
            // order above; any other request gets a bare ok status.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("/users/authorize") ? "{\"status\":\"ok\",\"token\":\"tok-1\",\"expires\":\"2099-01-01 00:00:00\"}"
                    : r.Path.EndsWith("/orders/index") ? "{\"status\":\"ok\",\"page\":1,\"limit\":100,\"total\":1,\"orders\":[" + order + "]}"
                    : "{\"status\":\"ok\"}"
            }))
            {
                object handler = Handler("AtomStoreREST", out Type type);
                var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                wejscie.Url = shop.Url;
                wejscie.Login = "api";
                wejscie.Pwd = "secret";
                wejscie.Zam.ZamowieniaZPrzed = 7;

                Assert.True((bool)type.GetMethod("Pobierz").Invoke(handler, null));

                dok d = Assert.Single(((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty);
                // With no shipping method in the order, Dok_DostawaTekst is the empty string
                // rather than null.
                Assert.Equal(string.Empty, d.Dok_DostawaTekst);
                // Address types 1, 2 and 3 come back in that order, and the first takes its last
                // name from the payment address.
                Assert.Equal(new[] { "1", "2", "3" }, d.Adresy.Select(a => a.Typ).ToArray());
                Assert.Equal("Kowalski", d.Adresy[0].Nazwisko);
            }
        }

        [Fact]
        public void ERPBOX_AnOrderTheShopRejectsWithoutAMessage_IsNotReportedAsSentAndIsLogged()
        {
            // Only the POST that adds an order gets 422 with an empty JSON object, so the
            // rejection carries no message; every other request gets an empty array.
            using (var apilo = new LocalHttpServer(r => r.Method == "POST" && r.Path.EndsWith("/rest/api/orders/")
                ? new LocalHttpServer.Answer { Status = 422, Body = "{}" }
                : new LocalHttpServer.Answer { Body = "[]" }))
            {
                object handler = Handler("ERPBOX", out Type type);
                var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                wejscie.Url = apilo.Url;
                wejscie.IdUstawienia = 9051;
                var dok = new dok { Id = 31, Numer = "ZAM-31", Suma = 12.30m, DataRz = "2026-12-01 10:00:00" };
                var buyer = new adres { Typ = "1", Nazwa = "Jan Kowalski", Ulica = "Polna", Numer = "1", Kod = "00-001", Miasto = "Warszawa", Kraj = "PL" };
                dok.Adresy.Add(buyer);
                // The same address object is added twice, so the document holds two addresses with
                // identical data.
                dok.Adresy.Add(buyer);

                // Export receives the document as its only argument, passed through Invoke's
                // object array.
                Assert.False((bool)type.GetMethod("Export").Invoke(handler, new object[] { dok }));

                Assert.Contains(apilo.Requests, r => r.Method == "POST" && r.Path == "/rest/api/orders/");
                var log = (List<EventLogHelper>)type.GetProperty("evLog").GetValue(handler);
                // The log entry has to name the order number and include the 422 code.
                Assert.Contains(log, e => e.ErrMsg.StartsWith("Błąd podczas dodawania zamówienia ZAM-31") && e.ErrMsg.Contains("422"));
            }
        }

        [Fact]
        public void ERPBOX_AnImportedItemTaxedAt8Percent_KeepsItsRate()
        {
            // One order whose single item costs 27 gross, with its tax given as the string 8.
            const string order = @"{""id"":""AL230000001"",""status"":""4"",""orderedAt"":""2026-12-01T10:00:00Z"",
                ""originalAmountTotalWithTax"":""27"",""originalCurrency"":""PLN"",""paymentType"":1,""platformAccountId"":"""",
                ""addressCustomer"":{""class"":""house"",""name"":""Jan Kowalski"",""streetName"":""Polna"",""streetNumber"":""1"",
                    ""zipCode"":""00-001"",""city"":""Warszawa"",""email"":""jan@example.com"",""phone"":""600100200""},
                ""addressDelivery"":{""class"":""house"",""name"":""Jan Kowalski"",""streetName"":""Polna"",""streetNumber"":""1"",
                    ""zipCode"":""00-001"",""city"":""Warszawa"",""phone"":""600100200""},
                ""orderItems"":[{""type"":""1"",""id"":5,""sku"":""CHLEB-1"",""originalName"":""Chleb"",""originalPriceWithTax"":""27"",""quantity"":""1"",""tax"":""8""}]}";
            // Replies by path: the order's own path returns the order, the exact list path returns
            // its id, paths ending in /sale/ return an empty object, and anything else returns an
            // empty array.
            using (var apilo = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("/orders/AL230000001/") ? order
                    : r.Path == "/rest/api/orders/" ? "{\"orders\":[{\"id\":\"AL230000001\"}]}"
                    : r.Path.EndsWith("/sale/") ? "{}"
                    : "[]"
            }))
            {
                object handler = Handler("ERPBOX", out Type type);
                var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                wejscie.Url = apilo.Url;
                wejscie.IdUstawienia = 9052;

                Assert.True((bool)type.GetMethod("Pobierz").Invoke(handler, null));

                dok d = Assert.Single(((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty);
                dok_line chleb = Assert.Single(d.Linie);
                // VatS keeps the rate as text and VatW as a fraction: 8 becomes 0.08.
                Assert.Equal("8", chleb.VatS);
                Assert.Equal(0.08m, chleb.VatW);
            }
        }
    }
}
