namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set
{
    /// <summary>
    /// Request of the "setOrderFields" call that writes the order's second extra field.
    /// </summary>
    public class SetField2 : BaseLinkerRequestBaseClass<Responses.Set.SetOrderStatus>
    {
        public int order_id { get; set; }

        public string extra_field_2 { get; set; }

        public SetField2() : base("setOrderFields")
        {
        }
    }
}
