/*
 * Sends getInventoryProductsData for the ids in products within inventory_id. Unlike the plain
 * request types, it builds on the warehouse-specific base class.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    public class GetProductsDataWarehouse : WarehouseStorageSpecificRequestBaseClass<Responses.Get.GetProductsDataWarehouse>
    {
        public int inventory_id { get; set; }
        public IEnumerable<int> products { get; set; }

        public GetProductsDataWarehouse() : base("getInventoryProductsData")
        {
        }
    }
}
