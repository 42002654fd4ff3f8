/*
 * Extends Install, and through it Licenses, with a short engine code and an action string.
 */
using System;
using System.Reflection;

namespace API.Request
{
    [Obfuscation]
    public class Webservice:Install
    {
        public short Engine { get; set; }
        public string Action { get; set; }        
    }
}
