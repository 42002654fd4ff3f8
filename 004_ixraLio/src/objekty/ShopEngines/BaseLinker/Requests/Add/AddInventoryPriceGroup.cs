/*
 * Defines the addInventoryPriceGroup request, which carries a name, currency and description, and
 * a nested getInventoryPriceGroups request with no fields of its own. Each passes its method name
 * to the warehouse/storage-specific base, typed by the response of the same name.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    public class AddInventoryPriceGroup : WarehouseStorageSpecificRequestBaseClass<Responses.Add.AddInventoryPriceGroup>
    {
        public string description { get; set; }

        public string name { get; set; }

        public string currency { get; set; }

        public AddInventoryPriceGroup() : base("addInventoryPriceGroup")
        {
        }

        /// <summary>
        /// Nested, so outside code refers to it as AddInventoryPriceGroup.GetInventoryPriceGroups.
        /// </summary>
        public class GetInventoryPriceGroups : WarehouseStorageSpecificRequestBaseClass<Responses.Add.GetInventoryPriceGroups>
        {
            public GetInventoryPriceGroups() : base("getInventoryPriceGroups")
            {
            }
        }
    }
}
