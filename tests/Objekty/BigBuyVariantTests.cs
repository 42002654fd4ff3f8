/*
 * Checks that Json.NET reads a one-product variants reply into a list of the variant model. The
 * wholesale, retail and large-quantity prices must come out as the decimals written in the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// BigBuy's variations reply of one product, read into the model as GetSingleVariant reads it.
    /// </summary>
    public class BigBuyVariantTests
    {
        [Fact]
        public void VariantReply_WithPricesInCents_IsRead()
        {
            string reply = "[{\"id\":11,\"sku\":\"BB-1\",\"ean13\":\"8436000000001\",\"extraWeight\":0.25,\"product\":7,\"wholesalePrice\":12.49," +
                "\"retailPrice\":19.99,\"inShopsPrice\":21.5,\"width\":10.5,\"height\":2,\"depth\":3.2," +
                "\"priceLargeQuantities\":[{\"id\":1,\"quantity\":10,\"price\":11.99}],\"logisticClass\":\"A\"}]";

            // The reply is a JSON array even for one product, so it is read as a list and its
            // first element is checked.
            var variants = JsonConvert.DeserializeObject<List<ixraLio.objekty.online.BigBuy.ProductSingleVariantJSON.Rootobject>>(reply);

            Assert.Equal(12.49m, variants[0].wholesalePrice);
            Assert.Equal(19.99m, variants[0].retailPrice);
            Assert.Equal(11.99m, variants[0].priceLargeQuantities[0].price);
        }
    }
}
