/*
 * Describes one row of the four-column Ateneum prices file as strings and binds each property to a
 * fixed column position, so the columns are matched by index, not by header text.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Ateneum.CenyCSV
{
    public class Item
    {
        public string Identyfikator { get; set; }
        public string CenaSugerowanaBrutto { get; set; }
        public string CenaZakupuNetto { get; set; }
        public string StawkaVat { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Identyfikator, true).Index(0, -1);
            Map(m => m.CenaSugerowanaBrutto, true).Index(1, -1);
            Map(m => m.CenaZakupuNetto, true).Index(2, -1);
            Map(m => m.StawkaVat, true).Index(3, -1);
        }
    }
}
