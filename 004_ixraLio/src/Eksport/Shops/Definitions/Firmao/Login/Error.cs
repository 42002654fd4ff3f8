/*
 * Holds an error reply carrying only a string error code.
 */
namespace ixraLio.Eksport.Shops.Definitions.Firmao.Login
{
    [System.Reflection.Obfuscation]
    public class Error
    {
        public string errorCode { get; set; }
    }
}
