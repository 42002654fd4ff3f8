/*
 * Category shapes read from the shop: each element names itself and its parent by symbol, carries
 * active and visible flags, and holds language-tagged properties.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Category
{
    /// <summary>
    /// One page of view/default/categories; DoCollectionRequest reads "elements".
    /// </summary>
    public class Categories
    {
        public List<Element> elements { get; set; }
    }

    public class Element
    {
        public string symbol { get; set; }
        /// <summary>
        /// parentSymbol links an element to its parent category by symbol rather than by a numeric
        /// id.
        /// </summary>
        public string parentSymbol { get; set; }
        public string entityType { get; set; }
        public bool active { get; set; }
        public bool visible { get; set; }
        public Property1[] properties { get; set; }
    }

    public class Property1
    {
        public string lang { get; set; }
        public string symbol { get; set; }
        public string value { get; set; }
    }
}
