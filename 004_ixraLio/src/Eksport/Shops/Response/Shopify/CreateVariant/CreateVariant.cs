/*
 * Wraps a created Shopify variant. Its Price holds amount as a nullable decimal, so a missing
 * amount stays null, unlike the string amount in CreateProduct.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.CreateVariant
{
    public class Create
    {
        public Variant variant { get; set; }
    }

    public class Presentment_Prices
    {
        public Price price { get; set; }
        public object compare_at_price { get; set; }
    }

    public class Price
    {
        public decimal? amount { get; set; }
        public string currency_code { get; set; }
    }


}
