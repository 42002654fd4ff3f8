using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getSeries: the numbering series.
    /// </summary>
    public class GetSeries : BaseLinkerResponseBaseClass
    {
        public List<Series> series { get; set; }
    }

    /// <summary>
    /// A numbering series: its id, name and the type of document it numbers.
    /// </summary>
    public class Series
    {
        public int id { get; set; }
        public string type { get; set; }
        public string name { get; set; }
    }
}
