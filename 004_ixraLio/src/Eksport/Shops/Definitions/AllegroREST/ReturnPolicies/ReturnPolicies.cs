/*
 * A list result of return policies: a count beside a list of id and name pairs, with nothing here
 * tying count to the list length.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ReturnPolicies
{
    [System.Reflection.Obfuscation]
    public class ReturnPolicies
    {
        public int count { get; set; }
        public List<ReturnPolicy> returnPolicies { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ReturnPolicy
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
