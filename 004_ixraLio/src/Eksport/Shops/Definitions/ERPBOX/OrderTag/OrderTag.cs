namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderTag
{
    /// <summary>
    /// Tag id posted to orders/{id}/tag/.
    /// </summary>
    public class OrderTag
    {
        public int tag { get; set; }
    }
}
