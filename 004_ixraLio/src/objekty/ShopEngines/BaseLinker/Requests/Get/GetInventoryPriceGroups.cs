/*
 * Parameterless request sending getInventoryPriceGroups; its reply deserializes into the response
 * class of the same name.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetInventoryPriceGroups : BaseLinkerRequestBaseClass<Responses.Get.GetInventoryPriceGroups>
    {
        public GetInventoryPriceGroups() : base("getInventoryPriceGroups")
        {
        }
    }
}
