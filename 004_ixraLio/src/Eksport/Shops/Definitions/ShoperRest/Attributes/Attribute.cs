using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes
{
    /// <summary>
    /// One attribute (product parameter) as the shop lists it, with its options.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Attribute
    {
        public int attribute_id { get; set; }
        public int attribute_group_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public int? type { get; set; }
        public bool? active { get; set; }
        public List<Option> options { get; set; }
        public string @default { get; set; }
    }
}
