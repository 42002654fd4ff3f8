namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders
{
    /// <summary>
    /// The order's shipping_additional_fields read as an object: the chosen parcel machine
    /// (machine) or pickup point (pni).
    /// </summary>
    public class Shipping_Additional_Fields
    {
        public string machine { get; set; }
        public string pni { get; set; }
    }
}
