namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getInvoices" call: the invoices issued since a date (Unix timestamp), from
    /// an invoice id on.
    /// </summary>
    public class GetInvoices : BaseLinkerRequestBaseClass<Responses.Get.GetInvoices>
    {
        public int? date_from { get; set; }

        public int? id_from { get; set; }

        public GetInvoices() : base("getInvoices")
        {
        }
    }
}
