using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add
{
    /// <summary>
    /// Answer of addInventoryManufacturer: the id of the manufacturer added or changed.
    /// </summary>
    public class AddInventoryManufacturer : BaseLinkerResponseBaseClass
    {
        public int manufacturer_id { get; set; }
    }

    /// <summary>
    /// Answer of addInventoryPriceGroup: the id of the price group added or changed.
    /// </summary>
    public class AddInventoryPriceGroup : BaseLinkerResponseBaseClass
    {
        public int price_group_id { get; set; }
    }

    /// <summary>
    /// Answer of getInventoryPriceGroups, as the price-group request nested in
    /// AddInventoryPriceGroup reads it.
    /// </summary>
    public class GetInventoryPriceGroups : BaseLinkerResponseBaseClass
    {
        public List<Get.GetInventoryPriceGroups.PriceGroup> price_groups { get; set; }
    }
}
