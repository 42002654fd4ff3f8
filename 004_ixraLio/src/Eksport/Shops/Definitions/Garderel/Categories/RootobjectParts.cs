/*
 * Empty class named Datum; it declares no members and holds nothing.
 */
namespace ixraLio.Eksport.Shops.Definitions.Garderel.Categories
{
    public class Datum
    {
    }
}
