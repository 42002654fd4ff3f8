/*
 * Holds an error reply as two strings, error and error_description.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest
{
    [Obfuscation]
    public class ErrorDefinition
    {
        public string error {  get; set; }
        public string error_description { get; set; }   
    }

}
