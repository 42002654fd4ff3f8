/*
 * Price and Purchaseprice share one member list: currency id, net and gross floats, a linked flag,
 * and untyped list, percentage and regulation prices. They are separate types and not
 * interchangeable.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class Price
    {
        public  object[] extensions { get; set; }
        public  string currencyId { get; set; }
        /// <summary>
        /// net and gross are independent floats, and nothing here derives one from the other.
        /// </summary>
        public  float net { get; set; }
        public  float gross { get; set; }
        public  bool linked { get; set; }
        public  object listPrice { get; set; }
        public  object percentage { get; set; }
        public  object regulationPrice { get; set; }
        public  string apiAlias { get; set; }
    }

    public class Purchaseprice
    {
        public  object[] extensions { get; set; }
        public  string currencyId { get; set; }
        public  float net { get; set; }
        public  float gross { get; set; }
        public  bool linked { get; set; }
        public  object listPrice { get; set; }
        public  object percentage { get; set; }
        public  object regulationPrice { get; set; }
        public  string apiAlias { get; set; }
    }
}
