using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Categories
{
    /// <summary>
    /// Answer of "warehouse/category/": the shop's categories.
    /// </summary>
    public class Categories
    {
        public List<Category> categories { get; set; }
    }

    /// <summary>
    /// A category; parentIds lists its ancestors from the root, so the last one is its parent.
    /// </summary>
    public class Category
    {
        public int[] parentIds { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }
}
