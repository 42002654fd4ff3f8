/*
 * Holds the answers of three inventory calls (manufacturers, price groups and warehouses), each a
 * BaseLinkerResponseBaseClass with one list of nested records. The nested PriceGroup type is also
 * used by Responses.Add.GetInventoryPriceGroups, so a change to its fields changes both answers.
 * Each list is a reference that stays null unless the answer fills it. In Warehouse the id is an
 * int, while warehouse_type is text.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getInventoryManufacturers.
    /// </summary>
    public class GetInventoryManufacturers : BaseLinkerResponseBaseClass
    {
        public List<Manufacturer> manufacturers { get; set; }

        public class Manufacturer
        {
            public int manufacturer_id { get; set; }
            public string name { get; set; }
        }
    }

    /// <summary>
    /// Answer of getInventoryPriceGroups.
    /// </summary>
    public class GetInventoryPriceGroups : BaseLinkerResponseBaseClass
    {
        public List<PriceGroup> price_groups { get; set; }

        public class PriceGroup
        {
            public int price_group_id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string currency { get; set; }
            public bool is_default { get; set; }
        }
    }

    /// <summary>
    /// Answer of getInventoryWarehouses.
    /// </summary>
    public class GetInventoryWarehouses : BaseLinkerResponseBaseClass
    {
        public List<Warehouse> warehouses { get; set; }

        public class Warehouse
        {
            public string warehouse_type { get; set; }
            public int warehouse_id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public bool stock_edition { get; set; }
            public bool is_default { get; set; }
        }
    }
}
