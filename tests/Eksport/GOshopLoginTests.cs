/*
 * Checks the GOshop login against a CourierServer that answers every SOAP call with a doAuth
 * response. One settings object logs in with the right password, and a second one with a wrong
 * password is refused.
 */
using ixraLio.objekty;
using wapro2sklep.tests.Parcel;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The GOshop login of a setting (the shop's SOAP API at the shop's address), through the
    /// program's connection check Conn2Webserwis, against a local server: the shop's answer to doAuth
    /// decides the login; a refusal hands on the handler's message.
    /// </summary>
    public class GOshopLoginTests
    {
        /// <summary>
        /// Builds the SOAP reply to doAuth; its typed boolean return element carries the shop's
        /// decision.
        /// </summary>
        private static string Envelope(bool granted) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
            "xmlns:ns1=\"http://www.goshop.pl/\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
            "SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><SOAP-ENV:Body><ns1:doAuthResponse>" +
            "<return xsi:type=\"xsd:boolean\">" + (granted ? "true" : "false") + "</return></ns1:doAuthResponse></SOAP-ENV:Body></SOAP-ENV:Envelope>";

        [Fact]
        public void ShopsAnswerToDoAuth_DecidesTheLogin()
        {
            // The login is granted only if the request body has ">tajne</p1>", which is the
            // password sent in the second parameter.
            using (var server = new CourierServer(call => (200, "text/xml; charset=utf-8", Envelope(call.Body.Contains(">tajne</p1>")))))
            {
                var conn = new Conn2Webserwis { TypWebserwisu = "GOshop", Webserwis = server.Url + "api/soap.php", User = "sklep", Pwd = "tajne" };
                Assert.True(conn.Wyslij(null, false), conn.ErrMsg);
                // A successful GOshop login leaves the warehouse list empty.
                Assert.Empty(conn.Magazyny);

                var request = server.Calls[0];
                Assert.Equal("/api/soap.php", request.PathAndQuery);
                // The SOAPAction header is the quoted namespace followed by the method name.
                Assert.Equal("\"http://www.goshop.pl/doAuth\"", request.Headers["SOAPAction"]);
                // The login goes as p0 and the password as p1, both typed xsd:string.
                Assert.Contains(":doAuth><p0 xsi:type=\"xsd:string\">sklep</p0><p1 xsi:type=\"xsd:string\">tajne</p1>", request.Body);

                var refused = new Conn2Webserwis { TypWebserwisu = "GOshop", Webserwis = server.Url + "api/soap.php", User = "sklep", Pwd = "zle" };
                Assert.False(refused.Wyslij(null, false));
                // On a refusal, ErrMsg carries the handler's fixed message about wrong login data.
                Assert.Equal("Błędne dane do logowania. Proszę poprawić dane i spróbować ponownie.", refused.ErrMsg);
            }
        }
    }
}
