/*
 * Tests drive the Sellasist order download and the reading of its document series through
 * reflection, against a LocalHttpServer whose handler answers by request path. Each test gets the
 * type by name, creates it with Activator.CreateInstance and fills its input or authorisation. It
 * then invokes one method and checks both what came back and the requests the server recorded.
 * Being in the "SendHelperREST" xUnit collection, these tests never run in parallel with other
 * tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The Sellasist order import (Zamowienia.Sellasist.Pobierz) and the reading of its document
    /// series list, against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class SellasistOrderImportTests
    {
        [Fact]
        public void AnOrderWhoseDetailFailsWithAPlainTextBody_DoesNotAbortTheDownload()
        {
            // The list path returns one order with id 7, and that order's detail returns 503 with
            // an HTML body that cannot be read as JSON. Any other path gets 404.
            using (var server = new LocalHttpServer(r =>
            {
                if (r.Path.EndsWith("/orders"))
                    return new LocalHttpServer.Answer { Body = @"[{""id"":7}]" };
                if (r.Path.EndsWith("/orders/7"))
                    return new LocalHttpServer.Answer { Status = 503, Body = "<html>Service Unavailable</html>" };
                return new LocalHttpServer.Answer { Status = 404, Body = "[]" };
            }))
            {
                // Passing true makes GetType throw when the type is not found, so a renamed type
                // fails the test at once. CreateInstance with true also accepts a non-public
                // parameterless constructor.
                Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia.Sellasist", true);
                object handler = Activator.CreateInstance(type, true);
                var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                wejscie.Url = server.Url;
                wejscie.Login = "key";
                wejscie.Zam.Data = "0";

                // Pobierz must still return true when the only order's detail fails. The lines
                // below prove the detail was requested and that no document was kept from it.
                Assert.True((bool)type.GetMethod("Pobierz").Invoke(handler, null));

                Assert.Contains(server.Requests, r => r.Path.EndsWith("/orders/7"));
                Assert.Empty(((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty);
            }
        }

        [Fact]
        public void TheDefaultFlagOfADocumentSeriesIsRead()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = @"[{""id"":3,""name"":""Paragony"",""document_type"":""receipt"",""default"":true,""status"":true}]"
            }))
            {
                Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Shops.Sellasist", true);
                // Reflection picks the constructor that takes a string and an int. The
                // authorisation key and the server URL are supplied by the two calls that follow.
                object client = Activator.CreateInstance(type, string.Empty, 0);
                type.GetMethod("SetAuthorizationParams").Invoke(client, new object[] { "key" });
                type.GetMethod("ForceAuthorizationIfNecessary").Invoke(client, new object[] { server.Url, 0 });

                // DoRequest is generic, so it has to be closed over List<GetSeries> before Invoke.
                // The request body, the third argument, is null for this GET.
                var series = (List<GetSeries>)type.GetMethod("DoRequest").MakeGenericMethod(typeof(List<GetSeries>))
                    .Invoke(client, new object[] { "documents_series", SendHelperREST.TypeREST.GET, null });

                // Assert.Single fails unless exactly one series is read, and returns it. Its
                // _default must then come out true from the reply's "default":true.
                Assert.True(Assert.Single(series)._default);
                Assert.Contains(server.Requests, r => r.Path.EndsWith("/documents_series"));
            }
        }
    }
}
