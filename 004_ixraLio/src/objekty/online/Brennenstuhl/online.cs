/*
 * Declares an internal class with no members.
 */
namespace ixraLio.objekty.online.Brennenstuhl
{
    class online
    {
    }
}
