using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Attribute
{
    public class Attribute
    {
        public List<AttributeFeatures> AttributeFeatures { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class AttributeFeatures
    {
        public string Id { get; set; }
        public string Value { get; set; }
    }
}
