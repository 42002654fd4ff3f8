namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set
{
    /// <summary>
    /// Request of the "setOrderFields" call that writes the seller's comments on the order.
    /// </summary>
    public class SetUwagi : BaseLinkerRequestBaseClass<Responses.Set.SetOrderStatus>
    {
        public int order_id { get; set; }

        public string admin_comments { get; set; }

        public SetUwagi() : base("setOrderFields")
        {
        }
    }
}
