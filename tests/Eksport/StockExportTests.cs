/*
 * Exports one stock quantity through the connector's internal stock handler against a local server
 * that grants the token and answers every other request with HTTP 500 and a JSON reason. The
 * handler is driven by reflection, and its report of what the shop received comes back through the
 * argument array passed to Invoke. Tests in the same xUnit collection run one after another, which
 * the shared static token relies on.
 */
using System;
using System.Linq;
using ixraLio.ERP.wyslij.stany;
using ixraLio.Eksport.Interface;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The stock export (IStany.Export) of a shop connector, against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class StockExportTests
    {
        [Fact]
        public void SellysRefusedBatch_ReportsItsProductsAsNotReceived_WithTheShopsReason()
        {
            try
            {
                using (var server = new LocalHttpServer(r => r.Path.EndsWith("/auth/access_token")
                    ? new LocalHttpServer.Answer { Body = "{\"access_token\":\"tok-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}" }
                    : new LocalHttpServer.Answer { Status = 500, Body = "{\"message\":\"error\",\"message_detail\":\"Magazyn zablokowany\"}" }))
                {
                    var stany = new produkty();
                    stany.Produkty.Add(new produkt { IdSklepu = "5", ShopWarehouse = 2, Ilosc = 7m });
                    var wejscie = new input { Url = server.Url + "subiekt/", Login = "client-7", Pwd = "secret-7", Stany = stany };
                    Type type = typeof(input).Assembly.GetType("ixraLio.Eksport.Interface.Stany.SellyAPI", true);
                    object handler = Activator.CreateInstance(type, true);
                    type.GetProperty("Wejscie").SetValue(handler, wejscie);
                    var raport = new produkty();
                    var args = new object[] { raport };

                    // Invoke copies ref or out arguments back into args, so the report is read
                    // from args[0] below rather than from raport.
                    bool ok = (bool)type.GetMethod("Export").Invoke(handler, args);

                    Assert.False(ok);
                    // Exactly one PUT reaches the quantity route, so the refused batch is not sent
                    // again.
                    Assert.Single(server.Requests, r => r.Method == "PUT" && r.Path == "/api/products/helper/warehouse_quantity");
                    var reported = ((produkty)args[0]).Produkty.Cast<produkt>().Single();
                    Assert.False(reported.Odebrano);
                    Assert.Equal("Magazyn zablokowany", reported.Msg);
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
