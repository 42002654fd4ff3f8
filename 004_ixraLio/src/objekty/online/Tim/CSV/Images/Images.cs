/*
 * Describes image CSV rows as three string columns, sku, manufacturer reference number and EAN.
 * CsvHelper binds them by header name, so their order in the file does not matter.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Tim.CSV.Images
{
    public class Item
    {
        public string sku { get; set; }
        public string manufacturer_ref_num { get; set; }
        public string ean { get; set; }
    }
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.sku).Name("sku");
			Map(m => m.manufacturer_ref_num).Name("manufacturer_ref_num");
			Map(m => m.ean).Name("ean");
        }
    }
}
