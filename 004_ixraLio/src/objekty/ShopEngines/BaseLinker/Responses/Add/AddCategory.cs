namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add
{
    /// <summary>
    /// Answer of addCategory: the id of the category added.
    /// </summary>
    public class AddCategory : StorageSpecificResponseBaseClass
    {
        public int category_id { get; set; }
    }
}
