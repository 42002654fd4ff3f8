/*
 * Hands a literal importProducts XML reply to the SkyShop product handler's non-public
 * ParseProductsResponse. It checks that a total above 255 is read, along with the shop id and sent
 * code of the one product listed.
 */
using System;
using System.Reflection;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// SkyShop's reading of the shop's reply to an importProducts batch, as the product export
    /// reads it to find the shop ids of the products it sent.
    /// </summary>
    public class SkyShopProductResponseTests
    {
        [Fact]
        public void AReplyCountingMoreThan255ProductsIsRead()
        {
            Type type = typeof(ixraLio.Eksport.Interface.input).Assembly.GetType("ixraLio.Eksport.Interface.Produkt.SkyShop", true);
            object handler = Activator.CreateInstance(type, true);
            // total is 300, more than 255, so reading it must not fail. Only one products element
            // is present, although the counters report 299 updated and 1 inserted.
            string reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><SkyShopAPI><response_code>200</response_code><stats>"
                + "<total>300</total><updated>299</updated><omitted>0</omitted><inserted>1</inserted><images>0</images><errors>0</errors>"
                + "<products><prod_id>42</prod_id><status>inserted</status><from_prod_id>KUB-1</from_prod_id></products></stats></SkyShopAPI>";

            var parsed = (ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductNewResponseDefinition.SkyShopAPI)type
                .GetMethod("ParseProductsResponse", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(handler, new object[] { reply });

            // A null result would mean the reply could not be parsed at all.
            Assert.NotNull(parsed);
            Assert.Equal(300, parsed.stats.total);
            var product = Assert.Single(parsed.stats.products);
            // prod_id is read as the string "42", and from_prod_id gives back the code that was
            // sent, "KUB-1".
            Assert.Equal("42", product.prod_id);
            Assert.Equal("KUB-1", product.from_prod_id);
        }
    }
}
