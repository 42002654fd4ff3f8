/*
 * Request parameters for adding a catalogue category under a parent and for listing a catalogue's
 * categories.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    public class AddInventoryCategory
    {
        public int inventory_id { get; set; }
        public int parent_id { get; set; }
        public string name { get; set; }
    }

    public class GetInventoryCategories
    {
        public int inventory_id { get; set; }
    }
}
