namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Group
{
    /// <summary>
    /// New property group posted to api/property-group.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
        public string displayType { get; set; }
    }
}
