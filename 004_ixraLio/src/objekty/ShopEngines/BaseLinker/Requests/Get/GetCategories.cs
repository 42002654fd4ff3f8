namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getCategories" call.
    /// </summary>
    public class GetCategories : StorageSpecificRequestBaseClass<Responses.Get.GetCategories>
    {
        public GetCategories() : base("getCategories")
        {
        }
    }
}
