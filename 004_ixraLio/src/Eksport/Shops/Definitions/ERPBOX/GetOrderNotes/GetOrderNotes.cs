namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.GetOrderNotes
{
    /// <summary>
    /// A note of the list that "orders/{id}/note/" answers.
    /// </summary>
    public class OrderNotes
    {
        public string type { get; set; }
        public string comment { get; set; }
    }
}
