/*
 * Declares Link with no members, so a link bound to it keeps none of its fields.
 */
namespace ixraLio.Eksport.Shops.Response.BOL.SetOrderTracking
{
    public class Link
    {
    }
}
