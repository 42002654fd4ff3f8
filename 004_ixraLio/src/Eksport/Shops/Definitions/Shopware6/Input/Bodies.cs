namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Producer
{
    /// <summary>
    /// Body of POST "api/product-manufacturer": a new manufacturer by name.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Group
{
    /// <summary>
    /// Body of POST "api/property-group": a new property group and how the shop shows it.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
        public string displayType { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GroupOption
{
    /// <summary>
    /// Body of POST "api/property-group-option": a new value of a property group.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
        public string groupId { get; set; }
    }
}

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Unit
{
    /// <summary>
    /// Body of POST "api/unit": a new unit of measure with its short code.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
        public string shortCode { get; set; }
    }
}
