namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderNote
{
    /// <summary>
    /// Body of a POST to "orders/{id}/note/": a note of the given type.
    /// </summary>
    public class OrderNote
    {
        public string type { get; set; }
        public string comment { get; set; }
    }
}
