/*
 * Bulk stock update body. product_id and warehouse_id are always written, and quantity is marked
 * Include, so even a null quantity appears in the JSON as null.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ProductUpdateQuantities
    {
        public List<ProductUpdateQuantity> products { get; set; }
    }

    public class ProductUpdateQuantity
    {
        public int product_id { get; set; }
        public int warehouse_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public decimal? quantity { get; set; }
    }
}
