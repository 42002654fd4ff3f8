/*
 * Parameterless request sending getInventoryManufacturers; its reply deserializes into the
 * response class of the same name.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetInventoryManufacturers : BaseLinkerRequestBaseClass<Responses.Get.GetInventoryManufacturers>
    {
        public GetInventoryManufacturers() : base("getInventoryManufacturers")
        {
        }
    }
}
