/*
 * Row model for the semicolon-separated availability report; its seven columns are bound by
 * position 0 to 6 and held as strings, so header names and number formats never affect parsing.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.KtmBikes.DuzyCSV
{
    public class Item
    {
        public string Kategoria { get; set; }

        public string SKU { get; set; }

        public string EAN { get; set; }

        public string Nazwa { get; set; }

        public string Ilosc { get; set; }

        public string DostepneZa { get; set; }

        public string Rok { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Kategoria).Index(0);
            Map(m => m.SKU).Index(1);
            Map(m => m.EAN).Index(2);
            Map(m => m.Nazwa).Index(3);
            Map(m => m.Ilosc).Index(4);
            Map(m => m.DostepneZa).Index(5);
            Map(m => m.Rok).Index(6);
        }
    }

}
