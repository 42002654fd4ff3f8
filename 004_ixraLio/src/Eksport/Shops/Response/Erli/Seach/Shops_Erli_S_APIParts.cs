/*
 * Declares Frozen as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Erli.Seach
{
    public class Frozen
    {
    }
}
