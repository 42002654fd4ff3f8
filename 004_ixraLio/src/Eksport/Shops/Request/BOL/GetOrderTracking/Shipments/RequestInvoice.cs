/*
 * Wraps a single invoice string as the body of a request.
 */
namespace ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments
{
    public class RequestInvoice
    {
        public string invoice { get; set; }
    }

}
