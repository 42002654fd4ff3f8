/*
 * Shape of a product CSV row for CsvHelper, with every value kept as a string. Unlike the
 * positional maps for prices and stock, ItemMap binds each property to a header of the same name.
 * So the file needs a header row, and column order does not matter.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Hart.DuzyCSV
{
    public class Item
    {
        public string KOD_HART { get; set; }
        public string TECDOC_KOD { get; set; }
        public string DOSTAWCA { get; set; }
        public string KOD_TOWARU { get; set; }
        public string NAZWA { get; set; }
        public string KATEGORIA { get; set; }
        public string JEDNOSTKA_MIARY { get; set; }
        public string CENA { get; set; }
        public string KAUCJA { get; set; }
        public string OE_NUMBER { get; set; }
        public string DODATKOWE_KODY { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Header names are matched exactly under CsvHelper's default settings. A mapped header
            // missing from the file fails the default header validation when reading.
            Map(m => m.KOD_HART).Name("KOD_HART");
            Map(m => m.TECDOC_KOD).Name("TECDOC_KOD");
            Map(m => m.DOSTAWCA).Name("DOSTAWCA");
            Map(m => m.KOD_TOWARU).Name("KOD_TOWARU");
            Map(m => m.NAZWA).Name("NAZWA");
            Map(m => m.KATEGORIA).Name("KATEGORIA");
            Map(m => m.JEDNOSTKA_MIARY).Name("JEDNOSTKA_MIARY");
            Map(m => m.CENA).Name("CENA");
            Map(m => m.KAUCJA).Name("KAUCJA");
            Map(m => m.OE_NUMBER).Name("OE_NUMBER");
            Map(m => m.DODATKOWE_KODY).Name("DODATKOWE_KODY");
        }
    }
}
