/*
 * Version reply: a version string with an error flag.
 */
using System;
using System.Reflection;

namespace API.Response
{
    [Obfuscation]
    public class Versions
    {
        public string Version { get; set; }
        public bool Error { get; set; }
    }
}
