namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderNote
{
    /// <summary>
    /// Note posted to orders/{id}/note/.
    /// </summary>
    public class OrderNote
    {
        public string type { get; set; }
        public string comment { get; set; }
    }
}
