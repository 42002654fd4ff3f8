/*
 * Stock rows. ItemMap reads code, stock and branch by column position, which fits the header-less
 * read used for this file. ItemEmoStock holds STAN as a decimal and has no map here.
 */
using CsvHelper.Configuration;
using System;

namespace ixraLio.objekty.online.Hart.StanyCSV
{
    public class Item
    {
        public string KOD_HART { get; set; }
        public string STAN { get; set; }

        public string FILIA { get; set; }
    }
    public class ItemEmoStock
    {
        public string KOD_HART { get; set; }
        public decimal STAN { get; set; }

    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.KOD_HART).Index(0);
            Map(m => m.STAN).Index(1);
            Map(m => m.FILIA).Index(2);
        }
    }
}
