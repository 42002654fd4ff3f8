/*
 * Request part that inserts a document for the order with the given serial number, carrying the
 * PDF as Base64 text, its name and type, and extra data in AdditionalData.
 */
namespace ixraLio.Eksport.Interface.Documents.IdoSell
{
    public class OrdersDocumentsInsertDocument
    {
        public int OrderSerialNumber { get; set; }
        public ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsAdditionalData AdditionalData { get; set; }
        public string Name { get; set; }
        public string PdfBase64 { get; set; }
        public string ReturnedInOrderDetails { get; set; }
        public string Type { get; set; }
    }
}
