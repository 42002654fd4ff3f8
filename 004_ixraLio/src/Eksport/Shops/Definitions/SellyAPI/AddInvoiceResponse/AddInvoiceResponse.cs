/*
 * Reply to adding an invoice: a status code, metadata with a self link and allowed methods, and
 * the stored invoice with its own id, order id and uri.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddInvoiceResponse
{
    public class AddInvoiceResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public AddInvoiceOutput data { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    public class AddInvoiceOutput
    {
        public int invoice_id { get; set; }
        public int order_id { get; set; }
        public string invoice_number { get; set; }
        public string invoice_date { get; set; }
        /// <summary>
        /// Text, unlike the decimal value sent in AddInvoice, so a caller comparing amounts must
        /// parse this one first.
        /// </summary>
        public string value { get; set; }
        public string guid { get; set; }
        public string uri { get; set; }
    }
}
