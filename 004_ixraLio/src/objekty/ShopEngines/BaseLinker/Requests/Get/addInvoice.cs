namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "addInvoice" call: an invoice for the order in the given series.
    /// </summary>
    public class addInvoice : BaseLinkerRequestBaseClass<Responses.Get.AddInvoiceStatus>
    {
        public int order_id { get; set; }

        public int series_id { get; set; }

        public addInvoice() : base("addInvoice")
        {
        }
    }
}
