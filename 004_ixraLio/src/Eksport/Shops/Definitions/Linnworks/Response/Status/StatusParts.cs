/*
 * Two empty address classes declaring no members; they hold no data.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Status
{
    public class Address
    {
    }

    public class Billingaddress
    {
    }
}
