namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.GetOrderNotes
{
    /// <summary>
    /// One note of the list that orders/{id}/note/ answers.
    /// </summary>
    public class OrderNotes
    {
        public int id { get; set; }
        public string type { get; set; }
        public string comment { get; set; }
    }
}
