/*
 * Request body carrying one file as Base64 text with its content type and file name, plus a
 * license and key.
 */
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class Images
    {    
        public string License { get; set; }
        public string Key { get; set; }
        public string FileBase64 { get; set; }
        public string ContentType { get; set; }
        public string FileName { get; set; }

    }
}
