/*
 * Two empty classes, Method and Method1, declaring no members.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Method
    {
    }

    public class Method1
    {
    }
}
