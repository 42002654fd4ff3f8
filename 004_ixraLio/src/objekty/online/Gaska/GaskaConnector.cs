/*
 * Declares an empty internal class that has no fields, properties or methods.
 */
namespace ixraLio.objekty.online.Gaska
{
    class GaskaConnector
    {
    }
}
