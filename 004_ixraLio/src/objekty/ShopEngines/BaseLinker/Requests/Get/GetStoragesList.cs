/*
 * Requests "getStoragesList" with no parameters; the answer is Responses.Get.GetStoragesList.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetStoragesList : BaseLinkerRequestBaseClass<Responses.Get.GetStoragesList>
    {
        public GetStoragesList() : base("getStoragesList")
        {
        }
    }
}
