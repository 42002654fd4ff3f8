using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Categories
{
    /// <summary>
    /// Answer of warehouse/category/ (the list of categories, also after adding one).
    /// </summary>
    public class Categories
    {
        public List<Category> categories { get; set; }
    }

    /// <summary>
    /// parentIds holds the ids of the ancestors, the direct parent last; empty for a top category.
    /// </summary>
    public class Category
    {
        public int[] parentIds { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }
}
