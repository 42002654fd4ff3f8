using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Request of the "getProductsData" call: full data of the storage's products with the given
    /// ids.
    /// </summary>
    public class GetProductsData : StorageSpecificRequestBaseClass<Responses.Get.GetProductsData>
    {
        public IEnumerable<int> products { get; set; }

        public GetProductsData() : base("getProductsData")
        {
        }
    }
}
