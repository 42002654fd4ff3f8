/*
 * Shape of the cart-save response: data.checkoutCartSave carries the quote id inside cart_info,
 * plus a summary holding the shipping address and the array of receivers. The quote id sits one
 * level deeper here than in the other cart responses, where it is a direct field.
 */
namespace ixraLio.objekty.online.Tim.Response.CheckAddress
{
    [System.Reflection.Obfuscation]
    public class Basket
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Checkoutcartsave checkoutCartSave { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Checkoutcartsave
    {
        public Cart_Info cart_info { get; set; }
        public Summary summary { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Cart_Info
    {
        public int quote_id { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Summary
    {
        public Shipping_Address shipping_address { get; set; }
        public Receiver[] receivers { get; set; }
    }
}
