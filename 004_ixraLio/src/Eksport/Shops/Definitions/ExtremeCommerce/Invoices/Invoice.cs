namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Invoices
{
    /// <summary>
    /// Order update that carries the invoice file (property _invoiceContent, Base64).
    /// </summary>
    public class Invoice
    {
        public string symbol { get; set; }
        public Property1[] properties { get; set; }
    }

    public class Property1
    {
        public string lang { get; set; }
        public string propType { get; set; }
        public string symbol { get; set; }
        public string value { get; set; }
    }
}
