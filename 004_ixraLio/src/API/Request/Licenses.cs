/*
 * Request body identifying one installation by software number, license, key, processor and IP
 * address; Install and Webservice extend it.
 */
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class Licenses
    {
        public int Software { get; set; }
        public string License { get; set; }
        public string Key { get; set; }
        public string Processor { get; set; }
        public string AddressIP { get; set; }
    }
}
