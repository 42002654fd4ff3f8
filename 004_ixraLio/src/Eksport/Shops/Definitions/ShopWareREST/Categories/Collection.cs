using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Categories
{
    /// <summary>
    /// One page of the category list; DoCollectionRequest reads "data".
    /// </summary>
    public class Collection
    {
        public List<Datum> data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }
}
