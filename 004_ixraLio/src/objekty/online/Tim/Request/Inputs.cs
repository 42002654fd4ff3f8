/*
 * Request body with operationName and variables typed as object, so any serializable value fits
 * there, plus the query text; Variables has no members.
 */
namespace ixraLio.objekty.online.Tim.Request
{
    [System.Reflection.Obfuscation]
    public class Input
    {
        public object operationName { get; set; }
        public object variables { get; set; }
        public string query { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Variables
    {
    }
}
