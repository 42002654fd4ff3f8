/*
 * Adds a version string to every field inherited from Licenses.
 */
using System;
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class Install:Licenses
    {
        
        public string Version { get; set; }
    }
}
