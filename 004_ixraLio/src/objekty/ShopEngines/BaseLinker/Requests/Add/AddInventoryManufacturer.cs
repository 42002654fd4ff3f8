/*
 * Request for the addInventoryManufacturer method, carrying an optional manufacturer_id and a
 * name; the reply is typed as the matching Responses.Add class.
 */
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add
{
    public class AddInventoryManufacturer : WarehouseStorageSpecificRequestBaseClass<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddInventoryManufacturer>
    {
        public int? manufacturer_id { get; set; }
        public string name { get; set; }
        
        public AddInventoryManufacturer() : base("addInventoryManufacturer")
        {
        }
}
}
