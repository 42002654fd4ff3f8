/*
 * Category posted to the shop: symbol, parent symbol, entity type, active and visible flags, and
 * language-tagged properties, the same fields as the read category element.
 */
namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Request
{
    /// <summary>
    /// New category posted to view/default/categories.
    /// </summary>
    public class Category
    {
        public string symbol { get; set; }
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
