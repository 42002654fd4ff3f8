/*
 * Result entry for a quick product update, carrying product and variant ids, a sku, and price and
 * quantity as decimals.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateFastResponse
{
    public class ProductUpdateFastResponse
    {
        public int product_id { get; set; }
        public int variant_id { get; set; }
        public string sku { get; set; }
        public decimal price { get; set; }
        public decimal quantity { get; set; }
    }
}
