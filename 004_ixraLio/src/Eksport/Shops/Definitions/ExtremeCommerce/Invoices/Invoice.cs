namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Invoices
{
    /// <summary>
    /// Body of the order update (PUT view/{view}/orders/{symbol}) that attaches the invoice file
    /// as a property.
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
