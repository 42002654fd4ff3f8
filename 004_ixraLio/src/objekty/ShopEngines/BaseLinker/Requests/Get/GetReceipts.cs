namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getReceipts" call.
    /// </summary>
    public class GetReceipts : BaseLinkerRequestBaseClass<Responses.Get.GetReceipts>
    {
        public GetReceipts() : base("getReceipts")
        {
        }
    }
}
