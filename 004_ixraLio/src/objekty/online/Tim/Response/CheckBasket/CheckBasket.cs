/*
 * Shape of the cart query response: an errors array sits beside data, and data.cart holds the
 * quote id, the cart items and the payment and shipping options. Because errors and data arrive as
 * siblings, a caller can inspect errors before reading cart.
 */
namespace ixraLio.objekty.online.Tim.Response.CheckBasket
{
    [System.Reflection.Obfuscation]
    public class Error
    {
        public string message { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Basket
    {
        public Error[] errors { get; set; }
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Cart cart { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Cart
    {
        public int quote_id { get; set; }
        /// <summary>
        /// Each item carries both an item_id and a product_id as separate ints, with qty as an int.
        /// </summary>
        public Item[] items { get; set; }
        public Available_Payment[] available_payment { get; set; }
        public Available_Shipping[] available_shipping { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Item
    {
        public string name { get; set; }
        public string sku { get; set; }
        public int item_id { get; set; }
        public int product_id { get; set; }
        public int qty { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Available_Payment
    {
        public string title { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Price is kept as text, so sums or comparisons need parsing with a fixed culture first;
        /// Available_Shipping follows the same shape.
        /// </summary>
        public string price { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Available_Shipping
    {
        public string title { get; set; }
        public string code { get; set; }
        public string price { get; set; }
    }
}
