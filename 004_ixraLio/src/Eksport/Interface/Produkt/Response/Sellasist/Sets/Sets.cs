/*
 * Product set shapes: Root holds a status, code and message, and ProductSet links a product or
 * variant to a main product with a quantity and price.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.Sellasist.Sets
{
    public class Root
    {
        public string status { get; set; }
        public string code { get; set; }
        public string message { get; set; }
    }
    public class ProductSet
    {
        public int id { get; set; }
        public int? product_id { get; set; }
        public int? main_product_id { get; set; }
        public string product_symbol { get; set; }
        public int? productvariant_id { get; set; }
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        public bool? isUsed { get; set; }
    }
}
