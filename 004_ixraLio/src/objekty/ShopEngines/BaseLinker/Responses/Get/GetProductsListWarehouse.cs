/*
 * Models the inventory product-list reply as rows keyed by integer. The warehouse helper reads
 * each key as the product id and takes the name from the row.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get
{
    public class GetProductsListWarehouse : BaseLinkerResponseBaseClass
    {
        public Dictionary<int, DataRow> products { get; set; }

        public class DataRow
        {
            public string ean { get; set; }

            public string sku { get; set; }

            public string name { get; set; }

            public Dictionary<string, decimal> prices { get; set; }
        }
    }
}
