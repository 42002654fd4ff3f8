/*
 * Attribute shapes: an attribute holds its id, name and a list of feature values, and a page of
 * attributes carries a total count next to its items.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Attribute
{
    public class Attribute
    {
        public List<AttributeFeatures> AttributeFeatures { get; set; }
        /// <summary>
        /// Id is nullable, so an attribute without an id keeps it null.
        /// </summary>
        public long? Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// One page of warehouse/attribute; DoListRequest reads "attributes".
    /// </summary>
    public class AttributeResponse
    {
        public List<Attribute> attributes { get; set; }
        public int totalCount { get; set; }
    }

    public class AttributeFeatures
    {
        public long? Id { get; set; }
        public string Value { get; set; }
    }
}
