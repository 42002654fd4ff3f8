/*
 * Holds AtomStore REST replies. Login carries status, token and expiry, all as strings, and Error
 * carries status and error text.
 */
namespace ixraLio.Eksport.Shops.Definitions.AtomStoreREST
{
    using Newtonsoft.Json;

    public class Login
    {
        public string status { get; set; }

        public string token { get; set; }

        public string expires { get; set; }
    }

    public class Error
    {
        public string status { get; set; }

        public string error { get; set; }
    }
}
