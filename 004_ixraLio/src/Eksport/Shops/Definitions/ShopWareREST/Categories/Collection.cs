using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Categories
{
    /// <summary>
    /// One page of the category list: data holds the returned categories, total the count across
    /// all pages.
    /// </summary>
    [Obfuscation]
    public class Collection
    {
        public List<Datum> data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }
}
