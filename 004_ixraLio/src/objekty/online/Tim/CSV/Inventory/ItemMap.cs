/*
 * Binds seven inventory CSV columns to Item properties through CsvHelper. Each column is looked up
 * by a header name identical to the property name, so the columns may appear in any order.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Tim.CSV.Inventory
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.product_id).Name("product_id");
            Map(m => m.sku).Name("sku");
            Map(m => m.unit).Name("unit");
            Map(m => m.qty).Name("qty");
            Map(m => m.manufacturer_name).Name("manufacturer_name");
            Map(m => m.manufacturer_ref_num).Name("manufacturer_ref_num");
            Map(m => m.shipping).Name("shipping");
        }
    }
}
