/*
 * Declares Link with no members, so a link bound to it keeps none of its fields.
 */
namespace ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments.Invoice
{
    public class Link
    {
    }
}
