/*
 * Upload result with the file URL, an error flag and a message.
 */
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Images
    {        
        public string Url { get; set; }
        
        public bool Error { get; set; }

        public string Message { get; set; }


    }
}
