/*
 * Initialize has an empty body, so calling it changes no state.
 */
namespace Placeholders
{
    internal class NoOpHost
    {
        internal static void Initialize()
        {
        }
    }
}
