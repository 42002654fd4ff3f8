namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of addOrderInvoiceFile; its status is read as the text the API sends (SUCCESS or ERROR).
    /// </summary>
    public class InvoiceStatus : BaseLinkerResponseBaseClass
    {
        public new string status { get; set; }
    }
}
