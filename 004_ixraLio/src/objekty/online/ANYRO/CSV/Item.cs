/*
 * Describes one row of a semicolon-separated availability sheet as plain strings, and binds its
 * columns for CsvHelper, most of them by header text and the quantity by position.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.ANYRO.CSV
{
    public class Item
    {
        public string LP { get; set; }
        public string Symbol { get; set; }
        public string EAN { get; set; }
        public string Status { get; set; }
        public string Ilosc { get; set; }
        public string SRP { get; set; } = "0";
        public string Hurt { get; set; } = "0";
        public string Dostepnosc { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.LP).Name("Lp.");
            Map(m => m.Symbol).Name("Symbol");
            Map(m => m.EAN).Name("EAN");
            Map(m => m.Status).Name("Status");
            // Ilosc is read from the fifth column (zero-based index 4), whatever its header says.
            Map(m => m.Ilosc).Index(4);
            // SRP and Hurt are never read, so they keep their "0" defaults.
            Map(m => m.SRP).Name("SRP/%%").Ignore();
            Map(m => m.Hurt).Name("Hurt netto").Ignore();
            Map(m => m.Dostepnosc).Name("Dostepnosc");
        }
    }
}
