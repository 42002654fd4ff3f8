/*
 * License check result: demo and error flags, message, URL, key, API key, hash and an optional
 * date.
 */
using System;
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Licenses
    {
        public bool Demo { get; set; } 
        public bool Error { get; set; }
        public string Message { get; set; }
        public string Url { get; set; }
        public string Key { get; set; }
        public string ApiKey { get; set; }
        public string Hash { get; set; }

        /// <summary>
        /// Nullable, so an unset date stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? Date { get; set; }
        


    }
}
