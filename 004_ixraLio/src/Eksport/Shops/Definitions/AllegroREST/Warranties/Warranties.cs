/*
 * A list result of warranties: a count beside a list of id and name pairs, with no check that the
 * two agree.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Warranties
{
    [System.Reflection.Obfuscation]
    public class Warranties
    {
        public int count { get; set; }
        public List<Warranty> warranties { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Warranty
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
