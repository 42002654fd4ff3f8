namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GroupOption
{
    /// <summary>
    /// New option of a property group posted to api/property-group-option.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
        public string groupId { get; set; }
    }
}
