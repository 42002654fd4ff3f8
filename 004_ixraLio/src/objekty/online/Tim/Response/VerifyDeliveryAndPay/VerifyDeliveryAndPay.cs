/*
 * Shape of the delivery and payment check response: data.cart holds the payment method and the
 * shipping method, each with title, code and price strings, together with the payment and shipment
 * totals.
 */
namespace ixraLio.objekty.online.Tim.Response.VerifyDeliveryAndPay
{
    [System.Reflection.Obfuscation]
    public class Basket
    {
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
        public Payment_Method payment_method { get; set; }
        /// <summary>
        /// The totals are text as well, so any comparison or sum needs parsing with a fixed culture
        /// first.
        /// </summary>
        public string payment_total { get; set; }
        public Shipping_Method shipping_method { get; set; }
        public string shipment_total { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Payment_Method
    {
        public string title { get; set; }
        public string code { get; set; }
        public string price { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Shipping_Method
    {
        public string title { get; set; }
        public string code { get; set; }
        public string price { get; set; }
    }
}
