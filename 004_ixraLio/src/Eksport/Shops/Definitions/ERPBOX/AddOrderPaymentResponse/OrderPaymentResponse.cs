/*
 * Carries the reply to a payment request, with updates as a plain string.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderPaymentResponse
{
    public class OrderPaymentResponse
    {
        public string updates { get; set; }
    }
}
