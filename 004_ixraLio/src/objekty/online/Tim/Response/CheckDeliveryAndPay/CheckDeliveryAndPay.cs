/*
 * Shape of the cart-update response for delivery and payment: data.checkoutCartUpdate returns only
 * the quote id as an int.
 */
namespace ixraLio.objekty.online.Tim.Response.CheckDeliveryAndPay
{
    [System.Reflection.Obfuscation]
    public class Basket
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Checkoutcartupdate checkoutCartUpdate { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Checkoutcartupdate
    {
        public int quote_id { get; set; }
    }
}
