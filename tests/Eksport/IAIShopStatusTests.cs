/*
 * Drives the IAIShop status handler through reflection against a local SOAP server whose reply can
 * carry a fault for each order. One test sends a status twice, first without a fault in the reply
 * and then with one, and checks the gate, the order number, the mapped status code and the login.
 * Another test checks that an order marked as having no status sends nothing.
 */
using System;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The IAI status sender (Fabryka's "IAI-Shop"): one orders/update SOAP request per order,
    /// against a local server.
    /// </summary>
    public class IAIShopStatusTests
    {
        /// <summary>
        /// {0} and {1} are filled for each request with the order's fault code and fault string;
        /// the top-level errors block always stays at code 0, so only the order result can make the
        /// send fail.
        /// </summary>
        private const string Answer =
            "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
            "<updateResponse xmlns=\"urn:IAI_SetOrders\"><updateResult>" +
            "<errors><faultCode>0</faultCode><faultString></faultString></errors>" +
            "<results><ordersResults><orderResultType><orderSerialNumber>1234</orderSerialNumber>" +
            "<faultCode>{0}</faultCode><faultString>{1}</faultString></orderResultType></ordersResults></results>" +
            "</updateResult></updateResponse></s:Body></s:Envelope>";

        /// <summary>
        /// A new handler is made for each call, so nothing from one send carries into the next;
        /// ErrMsg is read after Wyslij returns.
        /// </summary>
        private static bool Wyslij(input wejscie, out string errMsg)
        {
            Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Status.IAIShop", true);
            object handler = Activator.CreateInstance(type, true);
            type.GetProperty("Wejscie").SetValue(handler, wejscie);
            bool ok = (bool)type.GetMethod("Wyslij").Invoke(handler, null);
            errMsg = (string)type.GetProperty("ErrMsg").GetValue(handler);
            return ok;
        }

        [Fact]
        public void SendsTheShopsCodeOfTheErpStatus_AndFailsOnAnOrdersFault()
        {
            int faultCode = 0;
            // The lambda captures the local faultCode, so a later assignment changes every reply
            // after that point without a new server.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = string.Format(Answer, faultCode, faultCode == 0 ? "" : "Order not found"),
                Headers = { { "Content-Type", "text/xml; charset=utf-8" } }
            }))
            {
                var wejscie = new input { Url = server.Url.TrimEnd('/'), Login = "shop-user", Pwd = "secret" };
                wejscie.Status.OrderId = 1234;
                wejscie.Status.Id = 6;

                // With faultCode 0 the reply's fault string is empty, so the send succeeds and
                // ErrMsg is the empty string.
                Assert.True(Wyslij(wejscie, out string none));
                Assert.Equal(string.Empty, none);

                var request = server.Requests[0];
                Assert.Equal("/api/", request.Path);
                // The query is unescaped first, so the check does not depend on how the slashes in
                // the gate value are encoded.
                Assert.Equal("?gate=orders/update/221/soap", Uri.UnescapeDataString(request.Query));
                Assert.Contains("<orderSerialNumber>1234</orderSerialNumber>", request.Body);
                // Status id 6 is expected to reach the shop as the code ready.
                Assert.Contains("<orderStatus>ready</orderStatus>", request.Body);
                Assert.Contains("<userLogin>shop-user</userLogin>", request.Body);

                // From here on, the reply carries fault code 3 and the text Order not found, which
                // becomes the handler's ErrMsg.
                faultCode = 3;
                Assert.False(Wyslij(wejscie, out string fault));
                Assert.Equal("Order not found", fault);
            }
        }

        [Fact]
        public void WithoutStatus_NothingIsSent()
        {
            // The server would answer 500 to any request, but none is expected.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 500 }))
            {
                var wejscie = new input { Url = server.Url.TrimEnd('/'), Login = "shop-user", Pwd = "secret" };
                wejscie.Status.BezStatusu = true;

                // Wyslij still returns true, and the empty request list shows that nothing reached
                // the server.
                Assert.True(Wyslij(wejscie, out _));
                Assert.Empty(server.Requests);
            }
        }
    }
}
