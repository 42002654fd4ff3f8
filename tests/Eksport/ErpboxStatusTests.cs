/*
 * Checks that the ERPBOX status handler, created by name through reflection, fails when the server
 * refuses a status change with an HTML error page. It must also log a message that names the order
 * and the HTTP code, and send a PUT to the order's status path.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The ERPBOX status sender against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ErpboxStatusTests
    {
        [Fact]
        public void RefusedStatusChange_WithANonJsonBody_FailsAndIsLogged()
        {
            // Every request gets a 500 whose body is not JSON, so the handler has to fail without
            // any JSON answer to read.
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 500, Body = "<html>Internal Server Error</html>" }))
            {
                var wejscie = new input { Url = server.Url };
                wejscie.Status.OrderNumer = "AL-17";
                wejscie.Status.Id = 5;

                // GetType with true throws if the name is not found, and CreateInstance with true
                // also accepts a non-public constructor.
                Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Status.ERPBOX", true);
                object handler = Activator.CreateInstance(type, true);
                type.GetProperty("Wejscie").SetValue(handler, wejscie);

                Assert.False((bool)type.GetMethod("Wyslij").Invoke(handler, null));

                var log = (List<EventLogHelper>)type.GetProperty("evLog").GetValue(handler);
                Assert.Contains(log, e => e.ErrMsg.StartsWith("Błąd podczas zmiany statusu zamówienia AL-17") && e.ErrMsg.Contains("500"));
                // The last recorded request is checked, so requests the handler made before the
                // PUT do not matter.
                var request = server.Requests[server.Requests.Count - 1];
                Assert.Equal("PUT", request.Method);
                Assert.Equal("/rest/api/orders/AL-17/status/", request.Path);
            }
        }
    }
}
