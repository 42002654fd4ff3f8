using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.AddInvoice
{
    /// <summary>
    /// One entry of the body of api/_action/order/document/invoice/create: the invoice document to
    /// create on the order, before its PDF is uploaded.
    /// </summary>
    public class AddInvoiceFile
    {
        public string orderId { get; set; }
        public string type { get; set; }
        public string fileType { get; set; }
        [Newtonsoft.Json.JsonProperty("static")]
        public bool _static { get; set; }
        public string referencedDocumentId { get; set; }
        public Config config { get; set; }
        public bool sent { get; set; }
    }

    public class Config
    {
        public string documentNumber { get; set; }
        public DateTime documentDate { get; set; }
        public string documentComment { get; set; }
        public Custom custom { get; set; }
    }

    public class Custom
    {
        public string invoiceNumber { get; set; }
    }
}
