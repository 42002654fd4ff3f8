using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    /// <summary>
    /// Answer of getProductsList: a short line per product of the storage.
    /// </summary>
    public class GetProductsList : StorageSpecificResponseBaseClass
    {
        public List<DataRow> products { get; set; }

        public class DataRow
        {
            public int product_id { get; set; }
            public string ean { get; set; }
            public string sku { get; set; }
            public string name { get; set; }
            public int quantity { get; set; }
            public decimal price_brutto { get; set; }
        }
    }
}
