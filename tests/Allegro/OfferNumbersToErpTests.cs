/*
 * Writes a paired offer number into an ERP product through the web service client that
 * Fabryka.GetProdukt(7) returns, with a LocalHttpServer standing in for the service. The first
 * test checks the JSON sent to /api/Product/add: the session id from Conn, the product and the
 * update settings. The second shows that a 400 reply with Result false makes Dodaj return false
 * and puts the service's Msg into ErrMsg.
 */
using lormeVan.Set;
using lormeVan.Set.Produkty;
using Newtonsoft.Json.Linq;
using wapro2sklep.tests.Eksport;
using Xunit;
using Produkt = calbetro.SharedCode.webAPI.Product.Produkt;

namespace wapro2sklep.tests.Allegro
{
    /// <summary>
    /// The paired Allegro offers' numbers written into the ERP's products through the ERP web
    /// service (a_zmapowane: Fabryka.GetProdukt(7), one Dodaj a symbol), against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class OfferNumbersToErpTests
    {
        private static iProdukty Products(LocalHttpServer server)
        {
            // Conn carries the session, and the first test expects it back as the SessionId of the
            // request body.
            iProdukty produkty = Fabryka.GetProdukt(7);
            produkty.Conn = "SESJA";
            produkty.UrlAPI = server.Url;
            // The settings are for paired Allegro offers: the offer number goes to the field named
            // Pole3, and the product is found by tw_Symbol.
            produkty.Konfiguracja = new Ustawienia
            {
                IdProgramu = 7,
                IdUstawienia = 5,
                Typ = TypAktualizacji.AukcjaSparowanaAllegro,
                PoleNumerAukcji = "Pole3",
                poCzymSzukacProduktu = "tw_Symbol"
            };
            return produkty;
        }

        [Fact]
        public void The_offer_number_goes_to_the_product_with_the_settings_in_the_session()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"Result\":true}" }))
            {
                // The service replies Result true to any request, and the test expects Dodaj to
                // return true for it.
                Assert.True(Products(server).Dodaj(new Produkt { Symbol = "KUB-01", NumerAukcji = "7712345" }));

                Assert.Equal("/api/Product/add", server.Requests[0].Path);
                var body = JObject.Parse(server.Requests[0].Body);
                Assert.Equal("SESJA", (string)body["SessionId"]);
                Assert.Equal("KUB-01", (string)body["Produkt"]["Symbol"]);
                Assert.Equal("7712345", (string)body["Produkt"]["NumerAukcji"]);
                Assert.Equal("Pole3", (string)body["Konfiguracja"]["PoleNumerAukcji"]);
                Assert.Equal("tw_Symbol", (string)body["Konfiguracja"]["poCzymSzukacProduktu"]);
                Assert.Equal(5, (int)body["Konfiguracja"]["IdUstawienia"]);
                // The update type is sent as its integer value, not as its name.
                Assert.Equal((int)TypAktualizacji.AukcjaSparowanaAllegro, (int)body["Konfiguracja"]["Typ"]);
            }
        }

        [Fact]
        public void A_refused_product_counts_as_an_error_with_the_services_reason()
        {
            // Every request is refused with status 400, Result false and a reason in Msg.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 400, Body = "{\"Result\":false,\"Msg\":\"Brak pola Pole3\"}" }))
            {
                iProdukty produkty = Products(server);

                Assert.False(produkty.Dodaj(new Produkt { Symbol = "KUB-01", NumerAukcji = "7712345" }));
                Assert.Equal("Brak pola Pole3", produkty.ErrMsg);
            }
        }
    }
}
