namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getOrderStatusList" call.
    /// </summary>
    public class GetOrderStatusList : BaseLinkerRequestBaseClass<Responses.Get.GetOrderStatusList>
    {
        public GetOrderStatusList() : base("getOrderStatusList")
        {
        }
    }
}
