namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Unit
{
    /// <summary>
    /// New unit posted to api/unit.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
        public string shortCode { get; set; }
    }
}
