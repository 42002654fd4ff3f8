namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderTag
{
    /// <summary>
    /// Body of a POST to "orders/{id}/tag/": the tag to set on the order.
    /// </summary>
    public class OrderTag
    {
        public int tag { get; set; }
    }
}
