/*
 * Pairs a payment id string with an integer transaction id.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.PaymentId
{
    [System.Reflection.Obfuscation]
    public class Payment
    {
        public string paymentId { get; set; }
        public int transactionId { get; set; }
    }
}
