/*
 * Declares the internal class StovarisConnector in the Alstor namespace, with no members.
 */
using System.Runtime;

namespace ixraLio.objekty.online.Alstor
{
    internal class StovarisConnector
    {
    }
}
