using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Articles
{
    /// <summary>
    /// One page of the article list ("articles"): data holds the returned articles, total the
    /// count across all pages. The full article is read by its id (ArticlesFull).
    /// </summary>
    [Obfuscation]
    public class Collection
    {
        public List<Datum> data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }

    /// <summary>
    /// Summary of one article in the list.
    /// </summary>
    [Obfuscation]
    public class Datum
    {
        public int id { get; set; }
        public string name { get; set; }
        public bool active { get; set; }
    }
}
