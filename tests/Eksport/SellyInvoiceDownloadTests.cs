/*
 * Tests the Selly invoice download against a local server that hands out a token, one order and
 * that order's invoice list, each chosen by request path. The handler is reached by reflection,
 * given a URL and client credentials, and DownloadInvoices must return the single invoice with its
 * id and buyer name.
 */
using System;
using System.Collections.Generic;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Interface.Documents;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The Selly invoice download (Zamowienia.SellyAPI.DownloadInvoices) against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class SellyInvoiceDownloadTests
    {
        [Fact]
        public void AnInvoiceOfAnOrderWhoseTotalHasCents_IsDownloaded()
        {
            // The try covers the whole server scope, so the static token is reset even when an
            // assertion or the server fails.
            try
            {
                using (var server = new LocalHttpServer(r =>
                {
                    // The token endpoint is matched by its ending, while the order paths below
                    // must match exactly.
                    if (r.Path.EndsWith("/auth/access_token"))
                        return new LocalHttpServer.Answer { Body = "{\"access_token\":\"tok-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}" };
                    if (r.Path == "/api/orders")
                        return new LocalHttpServer.Answer { Body = "{\"statuscode\":200,\"data\":[{\"order_id\":5,\"currency\":\"PLN\"}]}" };
                    // order_values carries cents (24.60), the case named by the test. buyer_name
                    // is expected back as invoice_fullname.
                    if (r.Path == "/api/orders/5/invoices")
                        return new LocalHttpServer.Answer { Body = "{\"statuscode\":200,\"data\":[{\"invoice_id\":31,\"order_id\":5,"
                            + "\"created_at\":\"2026-12-01 10:00:00\",\"payment_deadline\":\"2026-12-08 10:00:00\","
                            + "\"order_values\":24.60,\"buyer_name\":\"Jan Kowalski\",\"items\":[]}]}" };
                    return new LocalHttpServer.Answer { Status = 404, Body = "{\"message\":\"not found\"}" };
                }))
                {
                    Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Zamowienia.SellyAPI", true);
                    object handler = Activator.CreateInstance(type, true);
                    var wejscie = (input)type.GetProperty("Wejscie").GetValue(handler);
                    wejscie.Url = server.Url + "subiekt/";
                    wejscie.Login = "client-7";
                    wejscie.Pwd = "secret-7";
                    wejscie.Zam.ZamowieniaZPrzed = 7;

                    // The array holds a single null, so Invoke passes one null argument to the
                    // one-parameter method instead of calling it with no arguments.
                    var invoices = (List<Invoice>)type.GetMethod("DownloadInvoices").Invoke(handler, new object[] { null });

                    // Assert.Single fails unless exactly one invoice was returned, and gives back
                    // that invoice.
                    Invoice invoice = Assert.Single(invoices);
                    Assert.Equal(31, invoice.invoice_id);
                    Assert.Equal("Jan Kowalski", invoice.invoice_fullname);
                }
            }
            finally
            {
                // The Selly token is static: it is let expire so other tests authorise again.
                typeof(input).Assembly.GetType("ixraLio.Eksport.Shops.SellyAPI", true).GetProperty("TokenExpireTime").SetValue(null, DateTime.Now);
            }
        }
    }
}
