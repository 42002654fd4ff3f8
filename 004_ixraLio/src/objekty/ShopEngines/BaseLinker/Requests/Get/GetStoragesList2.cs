/*
 * Parameterless request that lists inventories by sending getInventories.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetStoragesList2 : BaseLinkerRequestBaseClass<Responses.Get.GetStoragesList2>
    {
        public GetStoragesList2() : base("getInventories")
        {
        }
    }
}
