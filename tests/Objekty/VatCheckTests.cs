/*
 * Runs TAXEU.CheckVAT against a local server that replies with a canned SOAP envelope, picked by a
 * variable the test changes between calls. First it sends a valid checkVatApprox answer, whose
 * fields must land in the TAXResult. Then it sends a SOAP fault, which must come back as a failed
 * result with a message and no exception flag. The address setting points at the server only
 * inside the using block. The request the server records is checked for its path and body.
 */
using ixraLio.objekty;
using wapro2sklep.tests.Parcel;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// The EU VAT check of TAXEU with a VIESAPI identifier and key: the number goes to the EU VIES
    /// service in the address setting (a local server here) and its answer fills the result; a fault
    /// of the service comes back as the client's last error.
    /// </summary>
    [Collection(AppSetting.Collection)]
    public class VatCheckTests
    {
        /// <summary>
        /// Namespace that the answer binds its ns2 prefix to, so every response element sits in it.
        /// </summary>
        private const string Types = "urn:ec.europa.eu:taxud:vies:services:checkVat:types";

        private static string Envelope(string body) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><env:Envelope xmlns:env=\"http://schemas.xmlsoap.org/soap/envelope/\"><env:Body>" + body + "</env:Body></env:Envelope>";

        private static readonly string Valid = Envelope("<ns2:checkVatApproxResponse xmlns:ns2=\"" + Types + "\"><ns2:countryCode>DE</ns2:countryCode>" +
            "<ns2:vatNumber>123456789</ns2:vatNumber><ns2:requestDate>2024-05-06+02:00</ns2:requestDate><ns2:valid>true</ns2:valid>" +
            "<ns2:traderName>Muster GmbH</ns2:traderName><ns2:traderAddress>Hauptstr. 1, Berlin</ns2:traderAddress>" +
            "<ns2:requestIdentifier>WAPIAAAAX1</ns2:requestIdentifier></ns2:checkVatApproxResponse>");

        /// <summary>
        /// A server-side SOAP fault: the handler below sends it with status 500 and every other
        /// answer with 200.
        /// </summary>
        private static readonly string Fault = Envelope("<env:Fault><faultcode>env:Server</faultcode><faultstring>MS_UNAVAILABLE</faultstring></env:Fault>");

        [Fact]
        public void NumberIsCheckedAtVies_TheAnswerFillsTheResult_AFaultIsTheClientsLastError()
        {
            string answer = Valid;
            // The lambda reads answer at each call, so assigning a new value to it further down
            // changes the server's reply without starting another server.
            using (var server = new CourierServer(call => (answer == Fault ? 500 : 200, "text/xml; charset=utf-8", answer)))
            using (new AppSetting("calbetro.WSDL.ViesVat", server.Url + "taxation_customs/vies/services/checkVatService"))
            {
                // Lower-case "de" goes in, yet the recorded request body is expected to carry
                // "DE".
                TAXEU.TAXResult result = TAXEU.CheckVAT("de", "123456789", "id-1", "key-1");

                Assert.True(result.Result, result.Message);
                Assert.Equal("Muster GmbH", result.Name);
                Assert.Equal("Hauptstr. 1, Berlin", result.Address);
                Assert.Equal("DE", result.Country);
                Assert.Equal("123456789", result.VAT);
                Assert.Equal("WAPIAAAAX1", result.ID);
                // Only a prefix of the request date is compared, so the rest of its text form is
                // not pinned.
                Assert.StartsWith("2024-05-0", result.RequestDate);
                Assert.True(result.ReplaceAdress);
                var request = server.Calls[0];
                Assert.Equal("/taxation_customs/vies/services/checkVatService", request.PathAndQuery);
                Assert.Contains("<countryCode>DE</countryCode><vatNumber>123456789</vatNumber>", request.Body);

                answer = Fault;
                result = TAXEU.CheckVAT("DE", "123456789", "id-1", "key-1");
                Assert.False(result.Result);
                Assert.False(result.Exception);
                // A fault yields Result false with Exception false, so the failure is reported
                // through Message, in exactly this text.
                Assert.Equal("Kod:7. Opis: MS_UNAVAILABLE", result.Message);
            }
        }
    }
}
