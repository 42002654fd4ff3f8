/*
 * Declares a static initialized flag, false at load, and an internal Initialize method whose body
 * is empty.
 */
namespace AssemblySetup
{
    internal class AssemblyInitializer
    {
        #region Private fields

        private static bool initialized = false;


        #endregion


        #region Internal methods
        
        internal static void Initialize()
        {
        }

        #endregion
    }
}
