namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add
{
    /// <summary>
    /// Answer of addProduct and addInventoryProduct: the id of the product added or changed.
    /// </summary>
    public class AddProduct : StorageSpecificResponseBaseClass
    {
        public int product_id { get; set; }
    }
}
