/*
 * Wraps the product returned when a Shopify product is created. Its price types keep amount as a
 * string and compare_at_price as an untyped object.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.CreateProduct
{
    public class NewProduct
    {
        public Product product { get; set; }
    }

    public class Presentment_Prices
    {
        public Price price { get; set; }
        public object compare_at_price { get; set; }
    }

    public class Price
    {
        public string amount { get; set; }
        public string currency_code { get; set; }
    }


}
