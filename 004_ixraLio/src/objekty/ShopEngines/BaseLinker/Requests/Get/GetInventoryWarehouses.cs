/*
 * Parameterless request sending getInventoryWarehouses; its reply deserializes into the response
 * class of the same name.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetInventoryWarehouses : BaseLinkerRequestBaseClass<Responses.Get.GetInventoryWarehouses>
    {
        public GetInventoryWarehouses() : base("getInventoryWarehouses")
        {
        }
    }
}
