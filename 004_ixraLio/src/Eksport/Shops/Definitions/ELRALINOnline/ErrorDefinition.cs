/*
 * Holds an error code and an optional description; both strings default to null, so a missing
 * description reads as null, not empty.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline
{
    [System.Reflection.Obfuscation]
    public class ErrorDefinition
    {
        #region Constructors
        // Constructor
        public ErrorDefinition()
        {}
        #endregion

        #region Properties
        public string error { get; set; }
        // Optional
        public string error_description { get; set; }
        #endregion
    }
}
