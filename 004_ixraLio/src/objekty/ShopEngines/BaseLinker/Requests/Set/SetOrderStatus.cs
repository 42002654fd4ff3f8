namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set
{
    /// <summary>
    /// Request of the "setOrderStatus" call: moves the order to the given status.
    /// </summary>
    public class SetOrderStatus : BaseLinkerRequestBaseClass<Responses.Set.SetOrderStatus>
    {
        public int order_id { get; set; }

        public int status_id { get; set; }

        public SetOrderStatus() : base("setOrderStatus")
        {
        }
    }
}
