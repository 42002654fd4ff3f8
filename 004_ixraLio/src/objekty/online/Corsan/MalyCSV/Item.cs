/*
 * Declares the row shape for the smaller CSV feed, with price, promotion and availability fields
 * per product, and a CsvHelper map binding its eight string properties to columns 0 to 7 by
 * position.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Corsan.MalyCSV
{
    public class Item
    {
        public string product_id { get; set; }
        public string retail_gross_price { get; set; }
        public string retail_net_price { get; set; }
        public string promotion { get; set; }
        public string discount { get; set; }
        public string distinguished { get; set; }
        public string special { get; set; }
        public string availability { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // product_id sits in column 0 here as in the large feed's map, so both row types carry
            // the identifier in the same place.
            Map(m => m.product_id).Index(0,-1);
            Map(m => m.retail_gross_price).Index(1, -1);
            Map(m => m.retail_net_price).Index(2, -1);
            Map(m => m.promotion).Index(3, -1);
            Map(m => m.discount).Index(4, -1);
            Map(m => m.distinguished).Index(5, -1);
            Map(m => m.special).Index(6, -1);
            Map(m => m.availability).Index(7, -1);
        }
    }
}
