/*
 * Shape of the cart-clear response: data.checkoutCartClear returns only the quote id as an int.
 */
namespace ixraLio.objekty.online.Tim.Response.ClearBasket
{
    [System.Reflection.Obfuscation]
    public class Basket
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Checkoutcartclear checkoutCartClear { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Checkoutcartclear
    {
        public int quote_id { get; set; }
    }
}
