/*
 * Matches GetStoragesList field for field. Its Inventory is a distinct nested type, though, so
 * values cannot pass between the two without copying.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class GetStoragesList2 : Status
    {
        public Inventory[] inventories { get; set; }

        [System.Reflection.Obfuscation]
        public class Inventory
        {
            public int inventory_id { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public string[] languages { get; set; }
            public string default_language { get; set; }
            public int[] price_groups { get; set; }
            public int default_price_group { get; set; }
            /// <summary>
            /// Warehouse ids are strings here, while price group ids are ints.
            /// </summary>
            public string[] warehouses { get; set; }
            public string default_warehouse { get; set; }
            public bool reservations { get; set; }
        }
    }
}
