/*
 * Carries the error and error_description fields that SyliusREST reads from failed token and API
 * responses.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST
{
    [System.Reflection.Obfuscation]
    public class Error
    {
        public string error { get; set; }
        public string error_description { get; set; }
    }
}
