namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "setOrderReceipt" call: the number and date (Unix timestamp) of the receipt
    /// printed, or a printer error.
    /// </summary>
    public class SetOrderReceipt : BaseLinkerRequestBaseClass<Responses.Get.StatusReceipt>
    {
        public int receipt_id { get; set; }

        public string receipt_nr { get; set; }

        public int date { get; set; }

        public bool printer_error { get; set; }

        public SetOrderReceipt() : base("setOrderReceipt")
        {
        }
    }
}
