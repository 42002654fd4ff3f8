/*
 * Binds the stock CSV's SKU, EAN, OLD EAN and stock headers to Item properties by exact header
 * name.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Koff.StanyCSV
{
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.SKU).Name("SKU");
            Map(m => m.EAN).Name("EAN");
            Map(m => m.OldEAN).Name("OLD EAN");
            Map(m => m.stock).Name("stock");
        }
    }
}
