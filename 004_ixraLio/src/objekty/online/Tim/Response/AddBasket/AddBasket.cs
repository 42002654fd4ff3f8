/*
 * Shape of the cart-add response: data.checkoutCartAdd carries the quote id as an int and a list
 * of messages. Each message is an integer type code with its text.
 */
namespace ixraLio.objekty.online.Tim.Response.AddBasket
{
    [System.Reflection.Obfuscation]
    public class Basket
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Checkoutcartadd checkoutCartAdd { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Checkoutcartadd
    {
        public int quote_id { get; set; }
        public Message[] messages { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Message
    {
        public int type { get; set; }
        public string message { get; set; }
    }
}
