namespace ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get
{
    /// <summary>
    /// Parameters of the "getInventoryCategories" call: the inventory whose categories are read.
    /// </summary>
    public class GetInventoryCategories
    {
        public int inventory_id { get; set; }
    }
}
