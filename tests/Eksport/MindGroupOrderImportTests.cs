/*
 * Runs the MindGroup order import through reflection against a local server that returns one page
 * of orders. It checks the document that is built: buyer, delivery address, total, VAT and lines,
 * including a delivery-cost line. When asked, Pobierz first fills the handler's list of orders
 * already imported. This lets a test show that such an order is skipped unless a start date is
 * given, in which case it comes back with the ERP order as its foreign key.
 */
using System;
using System.Linq;
using bralaVik.web;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The MindGroup order import (Zamowienia.MindGroup.Pobierz): a shop's order list, read from a
    /// local server, becomes ERP documents.
    /// </summary>
    [Collection("SendHelperREST")]
    public class MindGroupOrderImportTests
    {
        /// <summary>
        /// One order, 501, with two units at 12.30 gross and a delivery cost of 12.30 gross;
        /// pageCount 1 means a single page is read.
        /// </summary>
        private const string Orders = @"{""items"":[{
            ""id"":501,""client_id"":77,""client_firstname"":""Jan"",""client_lastname"":""Kowal"",
            ""client_company"":""Kowal Sp. z o.o."",""client_nip"":""5250001009"",""client_email"":""jan@kowal.pl"",
            ""client_address"":""Polna 1"",""client_postcode"":""00-001"",""client_city"":""Warszawa"",
            ""payment_type_id"":3,""payment_type_name"":""Przelew"",""order_status_id"":2,
            ""gross_worth"":24.60,""gross_delivery_cost"":12.30,""invoice"":1,
            ""delivery_name"":""Anna Maria Nowak"",""delivery_address"":""Leśna 2"",""delivery_postcode"":""30-002"",""delivery_city"":""Kraków"",
            ""created_at"":""2026-12-01 10:00:00"",
            ""orderProducts"":[{""product_id"":9,""quantity"":2,""net_price"":10.00,""gross_price"":12.30}],
            ""products"":[{""id"":9,""name"":""Kubek"",""code"":""KUB-1"",""tax_rate"":23}]
        }],""_meta"":{""pageCount"":1}}";

        /// <summary>
        /// data defaults to "0", which these tests use for no start date; importedAsErpOrder, when
        /// given, is parsed with int.Parse and so must be numeric.
        /// </summary>
        private static dok[] Pobierz(string url, string data = "0", string importedAsErpOrder = null)
        {
            Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia.MindGroup", true);
            object handler = Activator.CreateInstance(type, true);
            // Wejscie is read rather than replaced, so the handler's own input object is filled
            // in.
            var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
            wejscie.Url = url;
            wejscie.Login = "api";
            wejscie.Pwd = "key";
            wejscie.Zam.Data = data;
            if (importedAsErpOrder != null)
            {
                var current = (System.Collections.Generic.List<ixraLio.Data.zamowienia>)type.GetProperty("CurrentOrders").GetValue(handler);
                // lz_NumerSklepu 501 matches the order's shop id, which marks the order as already
                // imported under the given ERP order number.
                current.Add(new ixraLio.Data.zamowienia { lz_NumerSklepu = "501", lz_Zamowienie = int.Parse(importedAsErpOrder) });
            }
            Assert.True((bool)type.GetMethod("Pobierz").Invoke(handler, null));
            return ((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty.ToArray();
        }

        [Fact]
        public void AnOrderBecomesAnInvoiceDocument_WithCompanyBuyer_DeliveryAddressAndDeliveryLine()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = Orders }))
            {
                dok d = Assert.Single(Pobierz(server.Url));

                Assert.Equal("/api/v1/order/", server.Requests[0].Path);
                Assert.Contains("page=1", server.Requests[0].Query);
                Assert.Equal(501L, d.Id);
                Assert.Equal(string.Empty, d.KluczObcy);
                Assert.Equal("Faktura", d.Dok_Dokument);
                Assert.Equal("Kowal Sp. z o.o.", d.F_Nazwa);
                Assert.Equal("5250001009", d.F_NIP);
                // Suma is the gross order worth plus the delivery cost: 24.60 + 12.30 = 36.90.
                Assert.Equal(36.90m, d.Suma);

                adres dostawa = d.Adresy.Single(a => a.Typ == "2");
                // The delivery name is split at its first space: the first word goes to Imie and
                // the rest to Nazwisko, while Nazwa takes the buyer's company.
                Assert.Equal("Anna", dostawa.Imie);
                Assert.Equal("Maria Nowak", dostawa.Nazwisko);
                Assert.Equal("Kowal Sp. z o.o.", dostawa.Nazwa);

                Assert.Equal(2, d.Linie.Count);
                dok_line kubek = d.Linie.First();
                Assert.Equal("KUB-1", kubek.Symbol);
                // Wartosc is the gross line value, 2 × 12.30 = 24.60, and VatW is the rate of 23
                // as 0.23.
                Assert.Equal(24.60m, kubek.Wartosc);
                Assert.Equal(0.23m, kubek.VatW);
                dok_line dostawaLinia = d.Linie.Last();
                Assert.Equal("Koszty Dostawy", dostawaLinia.Symbol);
                // The delivery line's net price comes from 12.30 gross at 23 percent: 12.30 / 1.23
                // = 10.00.
                Assert.Equal(10.00m, dostawaLinia.CenaNetto);
            }
        }

        [Fact]
        public void EveryLine_IncludingDelivery_GetsItsOwnId()
        {
            // A second product entry is inserted ahead of the first, so the order has two product
            // lines plus the delivery line.
            string twoProducts = Orders.Replace("\"orderProducts\":[{",
                "\"orderProducts\":[{\"product_id\":9,\"quantity\":1,\"net_price\":10.00,\"gross_price\":12.30},{");
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = twoProducts }))
            {
                dok d = Assert.Single(Pobierz(server.Url));

                // Ids run 1, 2, 3 in line order, and the delivery line comes last.
                Assert.Equal(new long[] { 1, 2, 3 }, d.Linie.Select(l => (long)l.Id).ToArray());
            }
        }

        [Fact]
        public void AnOrderImportedBefore_IsSkipped_UnlessAStartDateIsSet_ThenItCarriesTheErpOrderAsForeignKey()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = Orders }))
            {
                // With no start date, the order already listed in CurrentOrders is left out.
                Assert.Empty(Pobierz(server.Url, importedAsErpOrder: "42"));

                // With a start date set, the same order is returned again, and KluczObcy carries
                // the ERP order number 42.
                dok again = Assert.Single(Pobierz(server.Url, data: "2026-12-01", importedAsErpOrder: "42"));
                Assert.Equal("42", again.KluczObcy);
            }
        }
    }
}
