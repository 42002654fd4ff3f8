/*
 * Mass update reply: a counter, plus warnings keyed by int and mapped to their message text.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using System.Collections.Generic;

    [System.Reflection.Obfuscation]
    public class MassUpdateResponse : Status
    {
        public int counter { get; set; }
        public Dictionary<int, string> warnings { get; set; }
    }
}
