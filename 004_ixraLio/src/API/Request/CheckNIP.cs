/*
 * Request body pairing a software number, license and key with the NIP to check.
 */
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class CheckNIP
    {
        public int Software { get; set; }
        public string License { get; set; }
        public string Key { get; set; }
        public string NIP { get; set; }
    }
}
