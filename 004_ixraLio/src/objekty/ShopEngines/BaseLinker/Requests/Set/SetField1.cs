namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set
{
    /// <summary>
    /// Request of the "setOrderFields" call that writes the order's first extra field.
    /// </summary>
    public class SetField1 : BaseLinkerRequestBaseClass<Responses.Set.SetOrderStatus>
    {
        public int order_id { get; set; }

        public string extra_field_1 { get; set; }

        public SetField1() : base("setOrderFields")
        {
        }
    }
}
