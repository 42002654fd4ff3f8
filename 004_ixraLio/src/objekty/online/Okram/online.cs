/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
namespace ixraLio.objekty.online.Okram
{
    class online
    {
        public online()
        {
        }
    }
}
