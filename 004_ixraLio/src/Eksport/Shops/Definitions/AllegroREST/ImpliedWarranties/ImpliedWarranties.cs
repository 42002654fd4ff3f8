/*
 * A list result of implied warranties, holding a count beside a list of id and name pairs; nothing
 * here checks that count matches the list length.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.ImpliedWarranties
{
    [System.Reflection.Obfuscation]
    public class ImpliedWarranties
    {
        public int count { get; set; }
        public List<ImpliedWarranty> impliedWarranties { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ImpliedWarranty
    {
        public string id { get; set; }
        public string name { get; set; }
    }


}
