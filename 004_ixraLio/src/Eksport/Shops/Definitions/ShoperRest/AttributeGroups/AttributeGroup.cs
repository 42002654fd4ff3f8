using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.AttributeGroups
{
    /// <summary>
    /// One attribute group as the shop lists it.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class AttributeGroup
    {
        public int attribute_group_id { get; set; }
        public string name { get; set; }
        public int? lang_id { get; set; }
        public bool? active { get; set; }
        public bool? filters { get; set; }
        public List<int> categories { get; set; }
    }
}
