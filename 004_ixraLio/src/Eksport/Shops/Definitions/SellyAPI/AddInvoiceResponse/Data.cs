/*
 * Plain property bag with settable order and invoice ids, an invoice number, a guid, an integer
 * value and an invoice date kept as text rather than parsed.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddInvoiceResponse
{
    public class Data
    {
        public int order_id { get; set; }
        public int invoice_id { get; set; }
        public string invoice_number { get; set; }
        public string invoice_date { get; set; }
        public int value { get; set; }
        public string guid { get; set; }
    }
}
