/*
 * Declares an empty internal class online with no members.
 */
namespace ixraLio.objekty.online.Shopercsv
{
    internal class online
    {
    }
}
