using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Articles
{
    /// <summary>
    /// One page of the article list; DoCollectionRequest reads "data". Each article is then read
    /// in full (ArticlesFull) by its id.
    /// </summary>
    public class Collection
    {
        public List<Datum> data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }

    public class Datum
    {
        public int id { get; set; }
        public int? mainDetailId { get; set; }
        public string name { get; set; }
        public bool active { get; set; }
    }
}
