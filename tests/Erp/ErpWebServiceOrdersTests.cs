/*
 * Exercises the web-service orders object from Fabryka.GetZamowienia(7) against a local server,
 * given a session id string as Conn and the server's URL. The first test relies on the order of
 * requests: Requests[0] is the flag read, [1] the flag change and [2] the parcel number, so each
 * call sends exactly one request. The second test answers every request with HTTP 400 and a JSON
 * refusal.
 */
using bralaVik.ERP.Dokumenty;
using lormeVan.Set;
using lormeVan.Set.Zamowienia;
using Newtonsoft.Json.Linq;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The orders of the ERP web service (Fabryka.GetZamowienia(7)) as the packing and parcel
    /// screens use them, against a local server: read the flag, set it, write the parcel number.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ErpWebServiceOrdersTests
    {
        private static IZamowienia Orders(LocalHttpServer server)
        {
            IZamowienia zam = Fabryka.GetZamowienia(7);
            zam.Conn = "SESJA";
            zam.UrlAPI = server.Url;
            return zam;
        }

        [Fact]
        public void Packing_reads_the_flag_then_sets_flag_and_parcel_number_in_the_session()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path == "/api/Order/GetFlag" ? "{\"Result\":true,\"Id\":4}" : "{\"Result\":true,\"Msg\":\"OK\"}"
            }))
            using (IZamowienia zam = Orders(server))
            {
                string msg = string.Empty;

                // GetFlag returns the Id field of the service's answer, here 4.
                Assert.Equal(4, zam.GetFlag(77));
                // Of these arguments, 77 is sent as Order, 12 as Pracownik and 9 as Flag; the rest
                // are not checked in the body.
                Assert.True(zam.ZmienFlage(77, 0, 5, 12, string.Empty, string.Empty, 9, "Dodanie listu przewozowego", ref msg));
                Assert.True(zam.ZmienNumerPrzesylki(new SetPaczka { DokId = 77, NumerPaczki = "PX123", DostawcaId = 3, PolePaczki = "Pole1", FlagId = 9 }, ref msg));

                var flag = JObject.Parse(server.Requests[1].Body);
                Assert.Equal("/api/Order/SetFlag", server.Requests[1].Path);
                Assert.Equal("SESJA", (string)flag["SessionId"]);
                Assert.Equal(77, (int)flag["Order"]);
                Assert.Equal(9, (int)flag["Flag"]);
                Assert.Equal(12, (int)flag["Pracownik"]);
                var parcel = JObject.Parse(server.Requests[2].Body);
                Assert.Equal("/api/Order/SetShipmentNumber", server.Requests[2].Path);
                // The SetPaczka fields are renamed in the request body: DokId becomes OrderId,
                // NumerPaczki becomes TrackingNumber, DostawcaId becomes CarrierId and PolePaczki
                // becomes FieldPackage.
                Assert.Equal(77, (int)parcel["OrderId"]);
                Assert.Equal("PX123", (string)parcel["TrackingNumber"]);
                Assert.Equal(3, (int)parcel["CarrierId"]);
                Assert.Equal("Pole1", (string)parcel["FieldPackage"]);
            }
        }

        [Fact]
        public void A_refused_change_is_false_with_the_services_reason_and_an_unread_flag_is_zero()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 400, Body = "{\"Result\":false,\"Msg\":\"Brak flagi\"}" }))
            using (IZamowienia zam = Orders(server))
            {
                string msg = string.Empty;

                Assert.False(zam.ZmienFlage(77, 0, 5, 12, string.Empty, string.Empty, 9, string.Empty, ref msg));
                // The refusal's Msg reaches both ErrMsg and the ref msg argument.
                Assert.Equal("Brak flagi", zam.ErrMsg);
                Assert.Equal("Brak flagi", msg);
                // A flag that cannot be read comes back as 0 rather than as an exception.
                Assert.Equal(0, zam.GetFlag(77));
            }
        }
    }
}
