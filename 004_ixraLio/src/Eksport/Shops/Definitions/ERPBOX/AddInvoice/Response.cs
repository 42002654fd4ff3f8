namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddInvoice
{
    /// <summary>
    /// Answer of a document posted to orders/{id}/documents/.
    /// </summary>
    public class Response
    {
        public long id { get; set; }
        public string idExternal { get; set; }
        public string number { get; set; }
        public int type { get; set; }
    }
}
