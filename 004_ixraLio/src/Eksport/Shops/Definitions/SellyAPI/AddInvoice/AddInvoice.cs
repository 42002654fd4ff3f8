/*
 * Request body that attaches an invoice: a file reference, the invoice number, the date as text,
 * the amount as decimal and a guid.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddInvoice
{
    public class AddInvoice
    {
        public string file_id { get; set; }
        public string invoice_number { get; set; }
        public string invoice_date { get; set; }
        public decimal value { get; set; }
        public string guid { get; set; }
    }
}
