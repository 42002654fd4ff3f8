namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of addInvoice: the id of the invoice made.
    /// </summary>
    public class AddInvoiceStatus : BaseLinkerResponseBaseClass
    {
        public long? invoice_id { get; set; }
    }
}
