/*
 * Drives the Magento 2 client by reflection: it authorises against a local server and then reads a
 * paged list with DoListRequest. The server answers the token request with a JSON string and
 * splits three attribute sets over two pages.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using ixraLio.Eksport;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The Magento 2 REST client (ixraLio.Eksport.Shops.Magento2) that the Magento status, product,
    /// order and picture jobs use, against a local server.
    /// </summary>
    [Collection("SendHelperREST")]
    public class Magento2RestClientTests
    {
        [Fact]
        public void AListWithItsOwnPageSize_IsReadPastTheFirstFullPage()
        {
            // Page 1 returns two items out of a total_count of 3; any other page returns the third
            // item.
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer
            {
                Body = r.Path.EndsWith("integration/admin/token") ? "\"tok-1\""
                    : r.Query.Contains("currentPage]=1") ? "{\"items\":[{\"attribute_set_id\":4},{\"attribute_set_id\":9}],\"total_count\":3}"
                    : "{\"items\":[{\"attribute_set_id\":11}],\"total_count\":3}"
            }))
            {
                var assembly = typeof(ixraLio.Eksport.Interface.input).Assembly;
                Type clientType = assembly.GetType("ixraLio.Eksport.Shops.Magento2", true);
                object client = Activator.CreateInstance(clientType, string.Empty, 0);
                clientType.GetMethod("SetAuthorizationParams").Invoke(client, new object[] { "api", "key" });
                clientType.GetMethod("ForceAuthorizationIfNecessary").Invoke(client, new object[] { shop.Url });
                var method = clientType.GetMethod("DoListRequest").MakeGenericMethod(
                    assembly.GetType("ixraLio.Eksport.Interface.Produkt.Magento2+AttrSetSearchObject", true),
                    assembly.GetType("ixraLio.Eksport.Interface.Produkt.Magento2+AttrSetItem", true));

                // The query carries its own pageSize of 2. The call runs on a task that is waited
                // on for 20 seconds, so a paging loop that does not end fails the test instead of
                // hanging it.
                var list = Task.Run(() => (ICollection)method.Invoke(client, new object[] { "products/attribute-sets/sets/list?searchCriteria[pageSize]=2", SendHelperREST.TypeREST.GET, null, null }));

                Assert.True(list.Wait(20000));
                // Two items from page 1 and one from page 2 make 3, matching total_count, with two
                // list requests; the token request is not counted.
                Assert.Equal(3, list.Result.Count);
                Assert.Equal(2, shop.Requests.Count(r => r.Path.EndsWith("sets/list")));
            }
        }
    }
}
