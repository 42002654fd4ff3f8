namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getOrderPaymentsHistory" call: the payments of one order.
    /// </summary>
    public class getOrderPaymentsHistory : BaseLinkerRequestBaseClass<Responses.Get.OrderPaymentsHistory>
    {
        public int order_id { get; set; }

        public bool show_full_history { get; set; }

        public getOrderPaymentsHistory() : base("getOrderPaymentsHistory")
        {
        }
    }
}
