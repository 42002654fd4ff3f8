/*
 * Plain holder pairing an error flag with a user agent and IP address.
 */
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class Autorize
    {
        public bool Error { get; set; }
        public string UserAgent { get; set; }
        public string AddressIP { get; set; }
    }
}
