/*
 * Models the inventory list reply as an array of inventories. Each one lists its languages, price
 * groups and warehouses, with a default for each, plus a reservations flag. Price groups are
 * integers, while warehouses are strings.
 */
namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    public class GetStoragesList2 : BaseLinkerResponseBaseClass
    {
        public Inventory[] inventories { get; set; }

        public class Inventory
        {
            public int inventory_id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string[] languages { get; set; }
            public string default_language { get; set; }
            public int[] price_groups { get; set; }
            public int default_price_group { get; set; }
            public string[] warehouses { get; set; }
            public string default_warehouse { get; set; }
            public bool reservations { get; set; }
        }
    }
}
