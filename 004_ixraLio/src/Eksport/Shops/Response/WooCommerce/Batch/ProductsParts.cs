/*
 * One result of a batch update: id, sku, the new stock_quantity and an error.
 */
namespace ixraLio.Eksport.Shops.Response.WooCommerce.Batch
{
    public class Update
    {
        public Error error { get; set; }
        public decimal? stock_quantity { get; set; }
        public long id { get; set; }
        public string sku { get; set; }
    }
}
