/*
 * Variant update body with the same shape as ProductUpdateVariant. variant_id is always written,
 * price is omitted when null, and quantity is written even when null because it is marked Include.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantUpdatePricesAndQuantities
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ProductVariantUpdatePricesAndQuantities
    {
        public List<ProductVariantUpdatePriceAndQuantity> variants { get; set; }
    }

    public class ProductVariantUpdatePriceAndQuantity
    {
        public int variant_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public decimal? quantity { get; set; }
    }
}
