/*
 * Tests the shop REST client's token renewal, its retry on a bad gateway, and its paged listing,
 * each against a local server that records requests. The client type is found by name and built
 * through reflection with fixed authorisation values and a test-chosen token expiry. Every call
 * runs on a task with a 20 second wait, so a hang fails the test instead of blocking it. A call
 * that throws also fails, because Wait rethrows the task's exception.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.Kategorie.Response.AtomStoreREST.GetCategories;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The AtomStore REST client (ixraLio.Eksport.Shops.AtomStoreREST) that the AtomStore category,
    /// customer, order and product jobs use, against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class AtomStoreRestClientTests
    {
        static readonly Type ClientType = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Shops.AtomStoreREST", true);

        /// <summary>
        /// Sets the API user, the secret and a current token, then the token expiry that each test
        /// controls.
        /// </summary>
        static object Client(string url, DateTime? tokenExpires)
        {
            object client = Activator.CreateInstance(ClientType, string.Empty, 0, url, 1);
            ClientType.GetMethod("SetAuthorizationParams").Invoke(client, new object[] { "api", "secret" });
            ClientType.GetProperty("ApiKey").SetValue(client, "tok-1");
            ClientType.GetProperty("TokenExpireTime").SetValue(client, tokenExpires);
            return client;
        }

        /// <summary>
        /// Invokes the generic DoRequest for a categories GET with no body, on a pool thread.
        /// </summary>
        static Task<object> Get(object client) => Task.Run(() => ClientType.GetMethod("DoRequest").MakeGenericMethod(typeof(GetCategories))
            .Invoke(client, new object[] { "categories/index", SendHelperREST.TypeREST.GET, null }));

        [Fact]
        public void ATokenExpiredMinutesAgo_IsRenewedBeforeTheCall()
        {
            // The renewed token reports an expiry one hour ahead, written without a time zone.
            string expires = DateTime.Now.AddHours(1).ToString("yyyy-MM-ddTHH:mm:ss");
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("users/authorize") ? "{\"status\":\"ok\",\"token\":\"tok-2\",\"expires\":\"" + expires + "\"}" : "{\"page\":1,\"categories\":[]}"
            }))
            {
                // An expiry two minutes in the past makes the client call users/authorize first.
                // It then sends the new token in the X-API-TOKEN header of the real request.
                Assert.True(Get(Client(shop.Url, DateTime.Now.AddMinutes(-2))).Wait(20000));

                Assert.Equal(new[] { "/api/users/authorize", "/api/categories/index" }, shop.Requests.Select(r => r.Path).ToArray());
                Assert.Equal("tok-2", shop.Requests[1].Headers["X-API-TOKEN"]);
            }
        }

        [Fact]
        public void AGatewayThatKeepsAnswering502_IsAskedTwiceAndTheCallReturns()
        {
            // Every answer is 502 with an error body.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer { Status = 502, Body = "{\"error\":\"Bad gateway\"}" }))
            {
                Assert.True(Get(Client(shop.Url, DateTime.Now.AddHours(1))).Wait(20000));

                // The client asks one more time and then returns instead of throwing.
                Assert.Equal(2, shop.Requests.Count);
            }
        }

        [Fact]
        public void AFailedPageAfterAFullOne_EndsTheListing()
        {
            // Page 1 returns two categories, and every other page fails with 500 and an empty
            // body.
            using (var shop = new LocalHttpServer(r => r.Query.Contains("page=1")
                ? new LocalHttpServer.Answer { Body = "{\"page\":1,\"categories\":[{},{}]}" }
                : new LocalHttpServer.Answer { Status = 500, Body = string.Empty }))
            {
                object client = Client(shop.Url, DateTime.Now.AddHours(1));
                // Picks the six-parameter DoListRequest overload, typed for the categories
                // response and its category item.
                var method = ClientType.GetMethods().Single(m => m.Name == "DoListRequest" && m.GetParameters().Length == 6).MakeGenericMethod(typeof(GetCategories), typeof(Category));
                // Asks for a limit of 2 starting at page 1; the remaining arguments are passed as
                // the test gives them.
                var list = Task.Run(() => (ICollection)method.Invoke(client, new object[] { "categories/index", SendHelperREST.TypeREST.GET, 2, 1, false, null }));

                Assert.True(list.Wait(20000));
                // Page 1 was full, so page 2 was requested, and its failure ends the listing with
                // the two items already read.
                Assert.Equal(2, list.Result.Count);
                Assert.Equal(new[] { "?limit=2&page=1", "?limit=2&page=2" }, shop.Requests.Select(r => r.Query).ToArray());
            }
        }
    }
}
