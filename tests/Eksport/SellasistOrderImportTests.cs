using System;
using System.Linq;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The Sellasist order import (Zamowienia.Sellasist.Pobierz) against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class SellasistOrderImportTests
    {
        [Fact]
        public void AnOrderWhoseDetailFailsWithAPlainTextBody_DoesNotAbortTheDownload()
        {
            // The detail of order 7 answers 503 with an HTML body, not JSON. Every other path
            // answers 404.
            using (var server = new LocalHttpServer(r =>
            {
                if (r.Path.EndsWith("/orders"))
                    return new LocalHttpServer.Answer { Body = @"[{""id"":7}]" };
                if (r.Path.EndsWith("/orders/7"))
                    return new LocalHttpServer.Answer { Status = 503, Body = "<html>Service Unavailable</html>" };
                return new LocalHttpServer.Answer { Status = 404, Body = "[]" };
            }))
            {
                // The handler is found by name and created with non-public constructors allowed.
                // GetType throws if the name is missing, so a rename fails here.
                Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia.Sellasist", true);
                object handler = Activator.CreateInstance(type, true);
                var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                wejscie.Url = server.Url;
                wejscie.Login = "key";
                // "0" is the start date of the download.
                wejscie.Zam.Data = "0";

                // The failed detail must not make Pobierz return false. The order is only left out
                // of the documents.
                Assert.True((bool)type.GetMethod("Pobierz").Invoke(handler, null));

                Assert.Contains(server.Requests, r => r.Path.EndsWith("/orders/7"));
                Assert.Empty(((output)type.GetProperty("Wyjscie").GetValue(handler)).ListaZam.Dokumenty);
            }
        }
    }
}
