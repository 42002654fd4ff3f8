/*
 * Declares an empty class with no members in this namespace.
 */
namespace ixraLio.objekty.online.Meinl;

internal class online
{
}
