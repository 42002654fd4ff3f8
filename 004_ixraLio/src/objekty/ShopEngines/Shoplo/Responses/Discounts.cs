/*
 * Groups four discount fields, all kept as strings, so the value and type are not parsed.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Discounts
    {
        public string discount_code { get; set; }
        public string discount_type { get; set; }
        public string discount_value { get; set; }
        public string discount_title { get; set; }
    }
}
