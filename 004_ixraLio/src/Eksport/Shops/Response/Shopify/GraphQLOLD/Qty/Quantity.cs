/*
 * Models the reply of an inventoryBulkAdjustQuantityAtLocation mutation. data holds the adjusted
 * inventory levels, each with available and incoming counts, the item's id and sku, and the
 * location's id and name. extensions carries the query cost.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.GraphQLOLD.Qty
{
    public class BulkUpdate
    {
        public Data data { get; set; }
        public Extensions extensions { get; set; }
    }

    public class Data
    {
        public Inventorybulkadjustquantityatlocation inventoryBulkAdjustQuantityAtLocation { get; set; }
    }

    public class Inventorybulkadjustquantityatlocation
    {
        public Inventorylevel[] inventoryLevels { get; set; }
    }

    public class Inventorylevel
    {
        public string id { get; set; }
        /// <summary>
        /// Not nullable, so both counts read 0 when the reply omits them.
        /// </summary>
        public int available { get; set; }
        public int incoming { get; set; }
        public Item item { get; set; }
        public Location location { get; set; }
    }

    public class Item
    {
        public string id { get; set; }
        public string sku { get; set; }
    }

    public class Location
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class Extensions
    {
        public Cost cost { get; set; }
    }


}
