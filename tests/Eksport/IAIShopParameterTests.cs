/*
 * Runs the parameter export against a local SOAP server and checks that one product parameter
 * travels in a single request carrying its name and value. It also checks that a reply without
 * faults counts as success. The reply names product 5, the same ProduktId that the sent parameter
 * carries.
 */
using System.Collections.Generic;
using bralaVik.Rejestry.Helpers;
using ixraLio.ERP.web;
using ixraLio.Eksport;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The parameter export (ixraLio.Eksport.parametry) to an IAI shop: one products/update SOAP
    /// request, against a local server.
    /// </summary>
    public class IAIShopParameterTests
    {
        /// <summary>
        /// Fault code 0 and an empty faults element for product 5 make up the reply that the export
        /// must accept as success.
        /// </summary>
        private const string Answer =
            "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
            "<updateResponse xmlns=\"urn:IAI_SetProducts\"><updateResult>" +
            "<results><productsResults><productResultType><productId>5</productId><faults></faults></productResultType></productsResults></results>" +
            "<errors><faultCode>0</faultCode><faultString></faultString></errors>" +
            "</updateResult></updateResponse></s:Body></s:Envelope>";

        [Fact]
        public void TheShopGetsTheParametersNameAndValue_AndTheExportSucceeds()
        {
            using (var sql = new TdsLoginServer())
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = Answer,
                Headers = { { "Content-Type", "text/xml; charset=utf-8" } }
            }))
            {
                // The trailing slash is trimmed from the server URL before it becomes Serwis.
                var uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = "IAI-Shop", Serwis = shop.Url.TrimEnd('/'), Login = "shop-user", Pwd = "secret" };
                var export = new parametry("Wapro2sklep", 1, uWebserwis, new Produkty(sql.ConnStr, "Produkty", 1), sql.ConnStr);

                bool ok = export.Wyslij(new List<ParametrHelper>
                {
                    new ParametrHelper { Symbol = "KUB-1", ProduktId = 5, Parametr = "Kolor", Wartosc = "Czerwony" }
                });

                // Assert.Single also proves that one parameter makes exactly one request.
                var request = Assert.Single(shop.Requests);
                Assert.Contains("<parameterName>Kolor</parameterName>", request.Body);
                Assert.Contains("<parameterValueName>Czerwony</parameterValueName>", request.Body);
                Assert.True(ok);
            }
        }
    }
}
