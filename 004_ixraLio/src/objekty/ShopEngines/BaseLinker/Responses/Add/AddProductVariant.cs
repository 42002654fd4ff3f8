namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add
{
    /// <summary>
    /// Answer of addProductVariant: the id of the variant added or changed.
    /// </summary>
    public class AddProductVariant : StorageSpecificResponseBaseClass
    {
        public int product_id { get; set; }

        public int variant_id { get; set; }
    }
}
