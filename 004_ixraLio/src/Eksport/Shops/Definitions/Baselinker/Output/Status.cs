/*
 * Common reply base holding the status plus error code and message strings, used by the replies
 * that derive from it.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class Status
    {
        public string status { get; set; }
        public string error_code { get; set; }
        public string error_message { get; set; }
    }
}
