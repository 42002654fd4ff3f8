/*
 * Prices wraps Price entries, each giving a price, its price_type, website_id, sku, customer_group
 * name and quantity.
 */
namespace ixraLio.Eksport.Interface.Produkt.TierPrices
{
    public class Prices
    {
        public Price[] prices { get; set; }
    }

    public class Price
    {
        public decimal price { get; set; }
        public string price_type { get; set; }
        public int website_id { get; set; }
        public string sku { get; set; }
        public string customer_group { get; set; }
        /// <summary>
        /// int, so a fractional quantity cannot be expressed.
        /// </summary>
        public int quantity { get; set; }
    }

}
