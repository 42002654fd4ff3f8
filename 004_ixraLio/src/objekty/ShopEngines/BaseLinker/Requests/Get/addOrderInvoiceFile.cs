namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "addOrderInvoiceFile" call: the invoice's file (a data URI) and the number
    /// the ERP gave it.
    /// </summary>
    public class addOrderInvoiceFile : BaseLinkerRequestBaseClass<Responses.Get.InvoiceStatus>
    {
        public long invoice_id { get; set; }

        public string file { get; set; }

        public string external_invoice_number { get; set; }

        public addOrderInvoiceFile() : base("addOrderInvoiceFile")
        {
        }
    }
}
