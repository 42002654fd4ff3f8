/*
 * Holds one order line read from the shop: product and stock ids, name and code, price, discount
 * percent, quantity, tax text and value, unit and option.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.OrderProducts
{
    /// <summary>
    /// One line of an order; a set (bundle) carries its parts in children.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class OrderProduct
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public int product_id { get; set; }
        public int stock_id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public decimal price { get; set; }
        public decimal discount_perc { get; set; }
        public decimal quantity { get; set; }
        public string tax { get; set; }
        public decimal tax_value { get; set; }
        public string unit { get; set; }
        public string option { get; set; }
        /// <summary>
        /// children uses the same type, so parts can nest, and a reader that walks them must
        /// recurse.
        /// </summary>
        public OrderProduct[] children { get; set; }
    }
}
