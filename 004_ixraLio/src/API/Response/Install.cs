/*
 * Install result holding a URL and an error flag.
 */
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Install
    {
        public string Url { get; set; }
        public bool Error { get; set; }
        
    }
}
