using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ixraLio.Eksport;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The elralin.online client's batch reading (ixraLio.Eksport.Shops.ELRALINOnline.DoCollectionRequest)
    /// against a local server, which reads "limit" as the offset of a batch.
    /// </summary>
    [Collection("SendHelperREST")]
    public class ElralinOnlineCollectionTests
    {
        [Fact]
        public void Categories_AreReadBatchByBatch_UntilAnEmptyOne()
        {
            using (var shop = new LocalHttpServer(r =>
            {
                string body = "{\"Categories\":[]}";
                if (r.Query.Contains("limit=0&"))
                    body = "{\"Categories\":[{\"Id\":1},{\"Id\":2}]}";
                else if (r.Query.Contains("limit=100&"))
                    body = "{\"Categories\":[{\"Id\":3}]}";
                return new LocalHttpServer.Answer { Body = body };
            }))
            {
                var type = typeof(SendHelperREST).Assembly.GetType("ixraLio.Eksport.Shops.ELRALINOnline", true);
                var root = type.Assembly.GetType("ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Categories.Root", true);
                var category = type.Assembly.GetType("ixraLio.Eksport.Shops.Definitions.ELRALINOnline.Categories.Category", true);
                type.GetMethod("SetAuthorizationParams").Invoke(null, new object[] { shop.Url, "token", "hash" });
                try
                {
                    var categories = (IList)type.GetMethod("DoCollectionRequest").MakeGenericMethod(root, category).Invoke(null, new object[]
                    {
                        "GetCategories", "Categories", SendHelperREST.TypeREST.GET, new Dictionary<string, string> { { "hash", "hash" } }
                    });

                    Assert.Equal(new[] { 1, 2, 3 }, categories.Cast<object>().Select(c => (int)category.GetProperty("Id").GetValue(c)));
                    Assert.Equal(3, shop.Requests.Count);
                }
                finally
                {
                    SendHelperREST.ClearHeaders();
                }
            }
        }
    }
}
