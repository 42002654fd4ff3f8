using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getCategories: the categories of the storage, each with its parent (0 at the top).
    /// </summary>
    public class GetCategories : StorageSpecificResponseBaseClass
    {
        public List<Category> categories { get; set; }

        public class Category
        {
            public int category_id { get; set; }
            public string name { get; set; }
            public long parent_id { get; set; }
        }
    }
}
