/*
 * Runs RedCart.DoSelectAllRequest through reflection against a LocalHttpServer. Before each test
 * the class's static Url is pointed at that server, and in the finally block it is set back. The
 * server's handler picks its answer from the posted options[offset]. The tests then check the
 * merged list, the number of requests and the posted form fields. The collection attribute keeps
 * these tests from running alongside others that share the static address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using ixraLio.Eksport.Shops.Definitions.RedCart.ProductsTemplates;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// The RedCart connector against a local server in place of its API address: a list is read
    /// page by page with form posts that carry the key, module, method, options and parameters.
    /// </summary>
    [Collection("SendHelperREST")]
    public class RedCartConnectorTests
    {
        /// <summary>
        /// The connector class is loaded by name from the assembly that holds SendHelperREST; the
        /// true argument makes a wrong name throw here.
        /// </summary>
        private static readonly Type RedCart = typeof(ixraLio.Eksport.SendHelperREST).Assembly.GetType("ixraLio.Eksport.Shops.RedCart", true);

        [Fact]
        public void SelectAll_PostsTheFormFields_SplitsPipedValues_AndReadsPagesWhileTheyAreFull()
        {
            // Url is a private static field, so changing it affects every RedCart instance; its
            // old value is kept for the finally block.
            FieldInfo url = RedCart.GetField("Url", BindingFlags.Static | BindingFlags.NonPublic);
            object shopUrl = url.GetValue(null);
            using (var server = new LocalHttpServer(req =>
            {
                // Only the offset field tells the pages apart. The first page reports count 100
                // and the later one reports count 1.
                bool firstPage = HttpUtility.ParseQueryString(req.Body)["options[offset]"] == "0";
                return new LocalHttpServer.Answer
                {
                    Body = firstPage
                        ? "{\"count\":100,\"products_templates\":[{\"id\":1,\"name\":\"Kolor\"},{\"id\":2,\"name\":\"Rozmiar\"}]}"
                        : "{\"count\":1,\"products_templates\":[{\"id\":3,\"name\":\"Waga\"}]}"
                };
            }))
            {
                try
                {
                    // The test gives the server address without its trailing slash.
                    url.SetValue(null, server.Url.TrimEnd('/'));
                    // The constructor may be non-public, so Instance, Public and NonPublic are all
                    // allowed in the lookup.
                    object rc = Activator.CreateInstance(RedCart, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { string.Empty, 7 }, null);
                    RedCart.GetMethod("SetAuthorizationParams").Invoke(rc, new object[] { "KLUCZ" });
                    // One parameter set whose piped value "5|7" must arrive as two indexed fields,
                    // parameters[id][0]=5 and parameters[id][1]=7.
                    var parameters = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "id", "5|7" } } };

                    // The generic arguments pick the answer wrapper and the item type; the list is
                    // read from the "products_templates" key of each answer.
                    var list = (List<Products_Templates>)RedCart.GetMethod("DoSelectAllRequest")
                        .MakeGenericMethod(typeof(Collection), typeof(Products_Templates))
                        .Invoke(rc, new object[] { "productsTemplates", "products_templates", null, parameters, false });

                    Assert.Equal(new[] { "Kolor", "Rozmiar", "Waga" }, list.Select(a => a.name));
                    // The first answer's count of 100 equals the limit, so another page is asked
                    // for; the second answer's count of 1 is short, so reading stops after 2
                    // requests.
                    Assert.Equal(2, server.Requests.Count);
                    Assert.StartsWith("application/x-www-form-urlencoded", server.Requests[0].ContentType);
                    var first = HttpUtility.ParseQueryString(server.Requests[0].Body);
                    Assert.Equal("KLUCZ", first["key"]);
                    Assert.Equal("json", first["viewType"]);
                    Assert.Equal("productsTemplates", first["module"]);
                    Assert.Equal("select", first["method"]);
                    Assert.Equal("5", first["parameters[id][0]"]);
                    Assert.Equal("7", first["parameters[id][1]"]);
                    Assert.Equal("100", first["options[limit]"]);
                    // The second request's offset is the first offset plus the limit: 0 + 100 =
                    // 100.
                    Assert.Equal("100", HttpUtility.ParseQueryString(server.Requests[1].Body)["options[offset]"]);
                }
                finally
                {
                    // The original address is restored even if an assertion fails, so other tests
                    // see the real shop address.
                    url.SetValue(null, shopUrl);
                }
            }
        }

        [Fact]
        public void SelectAll_AFullPageThenFailingPages_StopsAtTheFirstFailure_AndKeepsThePageRead()
        {
            FieldInfo url = RedCart.GetField("Url", BindingFlags.Static | BindingFlags.NonPublic);
            object shopUrl = url.GetValue(null);
            using (var server = new LocalHttpServer(req =>
            {
                // Offsets 100 to 300 fail; 400 answers a short page only so that a loop that goes
                // on past a failure still ends.
                int offset = int.Parse(HttpUtility.ParseQueryString(req.Body)["options[offset]"]);
                // Offset 0 returns a full page of count 100, so the connector goes on to offset
                // 100, which answers 503.
                if (offset == 0)
                    return new LocalHttpServer.Answer { Body = "{\"count\":100,\"products_templates\":[{\"id\":1,\"name\":\"Kolor\"}]}" };
                if (offset < 400)
                    return new LocalHttpServer.Answer { Status = 503, Body = string.Empty };
                return new LocalHttpServer.Answer { Body = "{\"count\":1,\"products_templates\":[{\"id\":9,\"name\":\"Waga\"}]}" };
            }))
            {
                try
                {
                    url.SetValue(null, server.Url.TrimEnd('/'));
                    object rc = Activator.CreateInstance(RedCart, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { string.Empty, 7 }, null);
                    RedCart.GetMethod("SetAuthorizationParams").Invoke(rc, new object[] { "KLUCZ" });

                    var list = (List<Products_Templates>)RedCart.GetMethod("DoSelectAllRequest")
                        .MakeGenericMethod(typeof(Collection), typeof(Products_Templates))
                        .Invoke(rc, new object[] { "productsTemplates", "products_templates", null, null, false });

                    // Only the item from the page read before the failure is kept; "Waga" from
                    // offset 400 must not appear.
                    Assert.Equal(new[] { "Kolor" }, list.Select(a => a.name));
                    // Two requests, offset 0 and the failing offset 100, show that reading stopped
                    // at the first failure.
                    Assert.Equal(2, server.Requests.Count);
                    // The failure is reported through ErrMsg even though a partial list is
                    // returned.
                    Assert.False(string.IsNullOrEmpty((string)RedCart.GetProperty("ErrMsg").GetValue(rc)));
                }
                finally
                {
                    url.SetValue(null, shopUrl);
                }
            }
        }
    }
}
