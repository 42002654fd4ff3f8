namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Producer
{
    /// <summary>
    /// New manufacturer posted to api/product-manufacturer.
    /// </summary>
    public class Body
    {
        public string name { get; set; }
    }
}
