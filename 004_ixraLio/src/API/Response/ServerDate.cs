/*
 * Server date reply; the date is held as a string, not a DateTime.
 */
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class ServerDate
    {
        public string Date { get; set; }
        public bool Error { get; set; }
    }
}
