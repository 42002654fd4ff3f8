using System;
using System.Linq;
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Merkury.MalyCSV
{
    public class Item
    {
        public string marka { get; set; }
        public string nazwa { get; set; }
        public string producent { get; set; }
        public string ean { get; set; }
        public string kod_produktu { get; set; }
        public string ilosc { get; set; }
        public string cena_netoo { get; set; }
        public string vat { get; set; }
    }
    /// <summary>
    /// Columns are bound by position, not by header name, so reordering the supplier's columns
    /// silently shifts values.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.marka).Index(0);
            Map(m => m.nazwa).Index(1);
            Map(m => m.producent).Index(2);
            Map(m => m.ean).Index(3);
            Map(m => m.kod_produktu).Index(4);
            Map(m => m.ilosc).Index(5);
            Map(m => m.cena_netoo).Index(6);
            // marka is mapped a second time here, to the same index 0 as above. Column 7 has no
            // property in this map and is not read.
            Map(m => m.marka).Index(0);
            Map(m => m.vat).Index(8);
        }
    }
}
