/*
 * A product property: a value tagged with its language and symbol.
 */
namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Product.Request
{
    public class Property1
    {
        public string lang { get; set; }
        public string symbol { get; set; }
        public string value { get; set; }
    }
}
