using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.AddInvoice
{
    /// <summary>
    /// One invoice document to create on an order (api/_action/order/document/invoice/create
    /// takes a list of them); the PDF is uploaded afterwards to the documentId answered.
    /// </summary>
    public class AddInvoiceFile
    {
        public string orderId { get; set; }
        public string type { get; set; }
        public string fileType { get; set; }
        [JsonProperty("static")]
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
