/*
 * Sends one ERP contractor through two customer export connectors. It checks both the request the
 * local server receives and the state written back onto the contractor. Each connector is looked
 * up by name under the Klient namespace and created through reflection with its input settings. It
 * is then handed the report that holds the contractors. A connector signals success through
 * Wyslij's result and marks each contractor as received, with a message.
 */
using System;
using System.Linq;
using System.Web;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Interface;
using Newtonsoft.Json.Linq;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// Sending ERP contractors to a shop (Klient.Wyslij), against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class CustomerExportTests
    {
        /// <summary>
        /// The connector name picks the class. Creation allows a non-public constructor, and Wyslij
        /// receives the report as its only argument.
        /// </summary>
        private static bool Wyslij(string connector, input wejscie, Raport raport)
        {
            Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Klient." + connector, true);
            object handler = Activator.CreateInstance(type, true);
            type.GetProperty("Wejscie").SetValue(handler, wejscie);
            object[] args = { raport };
            return (bool)type.GetMethod("Wyslij").Invoke(handler, args);
        }

        private static kontrahent Contractor()
        {
            // A private person without a NIP, with house and flat numbers held apart, and a phone
            // containing a plus and spaces.
            var k = new kontrahent { Id = 7, Nazwa = "Jan Kowalski", Imie = "Jan", Nazwisko = "Kowalski", NIP = "", Email = "jan@example.com", Telefon = "+48 600 100 200" };
            k.Adres.Add(new adres { Id = 1, Typ = "1", Nazwa = "Jan Kowalski", NIP = "", Ulica = "Długa", Numer = "12", Lokal = "3", Kod = "00-001", Miasto = "Warszawa" });
            return k;
        }

        [Fact]
        public void AtomStore_NewContractor_HouseAndFlatNumbersGoToTheirFields_ReplyWithOrderTotalIsRead()
        {
            // Authorisation answers with a token, the customer search finds nobody, and create
            // returns the new user with an order summary.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("/users/authorize") ? "{\"status\":\"ok\",\"token\":\"tok-1\",\"expires\":\"2099-01-01 00:00:00\"}"
                    : r.Path.EndsWith("/users/index") ? "{\"status\":\"ok\",\"page\":1,\"limit\":100,\"total\":0,\"users\":[]}"
                    : r.Path.EndsWith("/users/create") ? "{\"status\":\"ok\",\"user\":{\"id\":55,\"email\":\"jan@example.com\",\"orders\":{\"count\":2,\"value\":149.99}},\"warnings\":[]}"
                    : "{\"status\":\"ok\"}"
            }))
            {
                var contractor = Contractor();
                var raport = new Raport();
                raport.Kontrahent.Add(contractor);
                var wejscie = new input { Url = server.Url, Login = "api-user", Pwd = "api-pw", IdUstawienia = 4 };

                // The empty search leads to a users/create call.
                Assert.True(Wyslij("AtomStoreREST", wejscie, raport));

                var create = server.Requests.Single(r => r.Path == "/api/users/create");
                var address = JObject.Parse(create.Body)["addresses"].Single();
                Assert.Equal("Długa", (string)address["street"]);
                // Numer goes to street_number_1 and Lokal to street_number_2, rather than being
                // joined into the street.
                Assert.Equal("12", (string)address["street_number_1"]);
                Assert.Equal("3", (string)address["street_number_2"]);

                // The create reply, including its orders total, is read without error, which marks
                // the contractor received with its shop id in the message.
                Assert.True(contractor.Odebrano, contractor.Msg);
                Assert.Contains("ID: 55", contractor.Msg);
            }
        }

        [Fact]
        public void Webserwis_PackageAndPasswordReachTheServerUnchanged()
        {
            // The reply reports contractor 7 with error 0, which marks it as received.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = "<koperta><kontrahenci><kontrahent id=\"7\" msg=\"dodano\" error=\"0\" /></kontrahenci></koperta>"
            }))
            {
                var contractor = Contractor();
                var raport = new Raport();
                raport.Kontrahent.Add(contractor);
                // The password holds a plus, a percent escape and an ampersand, and each would
                // change meaning if the form were not encoded.
                var wejscie = new input { Url = server.Url, Login = "sklep", Pwd = "ab+c%41d&e", Zrodlo = "erp", Kontrahenci = raport };

                Assert.True(Wyslij("Webserwis", wejscie, raport));

                var request = Assert.Single(server.Requests);
                // A single form POST goes to this fixed path.
                Assert.Equal("/plik,70.htm", request.Path);
                var form = HttpUtility.ParseQueryString(request.Body);
                Assert.Equal("sklep", form["auth_user"]);
                // The decoded form fields must match exactly, so the password, the source and the
                // contractor XML in paczka all arrive as given.
                Assert.Equal("ab+c%41d&e", form["auth_pwd"]);
                Assert.Equal("erp", form["source"]);
                Assert.Contains("Telefon=\"+48 600 100 200\"", form["paczka"]);
                Assert.True(contractor.Odebrano);
            }
        }
    }
}
