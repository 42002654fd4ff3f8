/*
 * Shapes for two WooCommerce answers: an attribute's id and name, and a product update's id,
 * stock, price, sku and error.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response
{
    public class Attributes
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Update
    {
        public Error error { get; set; }
        /// <summary>
        /// Nullable, so an answer without a stock quantity leaves null rather than 0.
        /// </summary>
        public decimal? stock_quantity { get; set; }
        public long id { get; set; }
        public string regular_price { get; set; }
        public string sku { get; set; }
    }

}
