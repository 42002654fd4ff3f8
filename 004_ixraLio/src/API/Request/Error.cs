/*
 * Request body reporting one error message, tagged with the software number, license, key, engine
 * and version strings.
 */
using System;
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class Error
    {
        public int Software { get; set; }
        public string License { get; set; }
        public string Key { get; set; }
        public string ErrorMessage { get; set; }
        public string Engine { get; set; }
        public string Version { get; set; }

    }
}
