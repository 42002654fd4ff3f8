/*
 * Tests the Wayfair client's static generic DoRequest against a local server, after setting its
 * hidden static authorisation flag, token expiry and Url so it treats its token as valid. The
 * server reports call-limit headers on each reply and refuses the first write to /refused with
 * 429. The test checks that a write near the limit is sent once and that a refused one is sent
 * again. The finally block puts the static flag and the shared headers back.
 */
using System;
using System.Linq;
using System.Reflection;
using ixraLio.Eksport;
using Newtonsoft.Json.Linq;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The Wayfair client's requests (ixraLio.Eksport.Shops.Wayfair.DoRequest) against a local
    /// server, with its token taken as valid.
    /// </summary>
    [Collection("SendHelperREST")]
    public class WayfairRequestTests
    {
        [Fact]
        public void WriteNearTheCallLimit_IsSentOnce_WhileARefusedOneIsSentAgain()
        {
            // One counter per path, each raised by the handler on every request to that path.
            int written = 0, refused = 0;
            using (var shop = new LocalHttpServer(r =>
            {
                var answer = new LocalHttpServer.Answer { Body = "{\"id\":7}" };
                int call = r.Path.EndsWith("/refused") ? ++refused : ++written;
                answer.Headers["X-Shop-Api-Limit"] = "100";
                // The first call to each path reports 99 of 100 calls used, and later calls report
                // 10. So the first POST to products arrives near the limit, while /refused also
                // gets 429 on its first call.
                answer.Headers["X-Shop-Api-Calls"] = call == 1 ? "99" : "10";
                if (r.Path.EndsWith("/refused") && call == 1)
                {
                    answer.Status = 429;
                    answer.Body = "{\"error\":\"too_many_requests\"}";
                }
                return answer;
            }))
            {
                var type = typeof(SendHelperREST).Assembly.GetType("ixraLio.Eksport.Shops.Wayfair", true);
                const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static;
                // These members are static and non-public, so Static and NonPublic are needed to
                // set them, and null is passed as the target.
                type.GetField("isAuthorized", hidden).SetValue(null, true);
                type.GetProperty("TokenExpireTime", hidden).SetValue(null, DateTime.Now.AddHours(1));
                type.GetProperty("Url", hidden).SetValue(null, shop.Url);
                var doRequest = type.GetMethod("DoRequest").MakeGenericMethod(typeof(JObject));
                try
                {
                    var created = (JObject)doRequest.Invoke(null, new object[] { "products", SendHelperREST.TypeREST.POST, new { name = "KUB-1" } });
                    var accepted = (JObject)doRequest.Invoke(null, new object[] { "refused", SendHelperREST.TypeREST.PUT, new { name = "KUB-2" } });

                    Assert.Equal(7, (int)created["id"]);
                    // The client adds /webapi/rest/ to the relative path. Exactly one POST must
                    // arrive there, so a reply near the limit does not trigger a resend.
                    Assert.Single(shop.Requests, r => r.Path == "/webapi/rest/products");
                    Assert.Equal(7, (int)accepted["id"]);
                    // Two requests reach /refused: the one answered 429 and the resend, which
                    // returns id 7.
                    Assert.Equal(2, shop.Requests.Count(r => r.Path == "/webapi/rest/refused"));
                }
                finally
                {
                    type.GetField("isAuthorized", hidden).SetValue(null, false);
                    // This clears the headers SendHelperREST keeps, which other tests in the same
                    // collection use too.
                    SendHelperREST.ClearHeaders();
                }
            }
        }
    }
}
