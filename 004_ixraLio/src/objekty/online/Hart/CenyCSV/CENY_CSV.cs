/*
 * CsvHelper map for price rows. Columns are bound by position: column 0 goes to KOD_HART and
 * column 1 to CENA, both kept as text.
 */
using CsvHelper.Configuration;
using System;

namespace ixraLio.objekty.online.Hart.CenyCSV
{
    public class Item
    {
        public string KOD_HART { get; set; }
        public string CENA { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.KOD_HART).Index(0);
            Map(m => m.CENA).Index(1);
        }
    }
}
