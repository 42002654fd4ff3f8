using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Media
{
    /// <summary>
    /// One page of the media list; DoCollectionRequest reads "data". An article's image points
    /// at its medium by mediaId, the medium holds the file's path.
    /// </summary>
    public class Collection
    {
        public List<Datum> data { get; set; }
        public int total { get; set; }
        public bool success { get; set; }
    }

    public class Datum
    {
        public int? id { get; set; }
        public string name { get; set; }
        public string path { get; set; }
    }
}
