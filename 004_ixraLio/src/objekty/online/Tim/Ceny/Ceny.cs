/*
 * Reads price CSV rows into six string properties by column position, not by header name, so each
 * line must carry its values in the order set by the map.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Tim.Ceny
{
    public class Item
    {
        public string CenaNetto { get; set; }
        public string KodDostawcy { get; set; }
        public string KodProducenta { get; set; }
        public string CenaNettoProducenta { get; set; }
        public string CenaNettoPoRabacie { get; set; }
        public string VAT { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Positions differ from the declaration order: column 0 fills KodProducenta and column
            // 5 fills CenaNetto. All values stay strings, so any price must be parsed after
            // reading.
            Map(m => m.KodProducenta).Index(0);
            Map(m => m.KodDostawcy).Index(1);
            Map(m => m.CenaNettoProducenta).Index(2);
            Map(m => m.CenaNettoPoRabacie).Index(3);
            Map(m => m.VAT).Index(4);
            Map(m => m.CenaNetto).Index(5);
        }
    }
}
