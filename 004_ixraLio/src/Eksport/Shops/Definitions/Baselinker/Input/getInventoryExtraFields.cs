/*
 * A request type with no properties, so an instance serializes as {}.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [System.Reflection.Obfuscation]
    public class getInventoryExtraFields
    {

    }
}
