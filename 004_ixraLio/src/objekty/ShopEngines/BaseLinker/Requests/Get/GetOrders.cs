namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getOrders" call: one order by id, or the orders confirmed since a date
    /// (Unix timestamp); unset fields are left out of the request.
    /// </summary>
    public class GetOrders : BaseLinkerRequestBaseClass<Responses.Get.GetOrders>
    {
        public int? order_id { get; set; }

        public int? date_confirmed_from { get; set; }

        public int? date_from { get; set; }

        public int? id_from { get; set; }

        public bool? get_unconfirmed_orders { get; set; }

        public int? status_id { get; set; }

        public string filter_email { get; set; }

        public GetOrders() : base("getOrders")
        {
        }
    }
}
