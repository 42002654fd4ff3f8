/*
 * Per-variant update body in the same namespace as the price update. price is left out when null,
 * but quantity is marked Include, so a null quantity is written explicitly. For example, {
 * variant_id = 5 } becomes {"variant_id":5,"quantity":null}.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdatePrices
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ProductUpdateVariants
    {
        public List<ProductUpdateVariant> variants { get; set; }
    }

    public class ProductUpdateVariant
    {
        public int variant_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public decimal? quantity { get; set; }
    }
}
