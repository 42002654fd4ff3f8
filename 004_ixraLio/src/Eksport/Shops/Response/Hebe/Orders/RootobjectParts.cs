/*
 * Declares Meta as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Hebe.Orders
{
    public class Meta
    {
    }
}
