/*
 * Web service reply with a URL, a version, an array of SQL strings and an error flag.
 */
using System;
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Webservice
    {
        public string Url { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Null until set, so check it before iterating.
        /// </summary>
        public string[] SQLs { get; set; }

        public bool Error { get; set; }        
    }
}
