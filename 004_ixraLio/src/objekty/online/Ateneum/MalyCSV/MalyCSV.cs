/*
 * Describes one row of the five-column Ateneum stock-and-price file as strings, with each property
 * bound to a fixed column position 0 to 4, so the column order must match the file exactly.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.Ateneum.MalyCSV
{
    public class Item
    {
        public string Identyfikator { get; set; }
        public string StanMagazynowy { get; set; }
        public string CenaDetalicznaNetto { get; set; }
        public string CenaDetalicznaBrutto { get; set; }
        public string StawkaVat { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Identyfikator, true).Index(0, -1);
            Map(m => m.StanMagazynowy, true).Index(1, -1);
            Map(m => m.CenaDetalicznaNetto, true).Index(2, -1);
            Map(m => m.CenaDetalicznaBrutto, true).Index(3, -1);
            Map(m => m.StawkaVat, true).Index(4, -1);
        }
    }
}
