/*
 * Declares a product row of fourteen text columns and a CsvHelper map that binds them by position,
 * not by header name. Index 0 is Nazwa and index 13 is RodzajNadruku, so the file's column order
 * must match exactly. Once registered with a CsvReader, the map turns each row into one Item.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Slodkie.DuzyCSV
{
    public class Item
    {
        /// <summary>
        /// Every property is a string, so no row fails on type conversion, and values such as
        /// MinimalneZamowienie or TerminWaznosci stay as text.
        /// </summary>
        public string Nazwa { get; set; }
        public string SKU { get; set; }
        public string Opis { get; set; }
        public string KrotkiOpis { get; set; }
        public string Zawartosc { get; set; }
        public string Galeria { get; set; }
        public string Smak { get; set; }
        public string OpcjeProduktu { get; set; }
        public string DodatkoweInformacje { get; set; }
        public string Wymiary { get; set; }
        public string MinimalneZamowienie { get; set; }
        public string TerminWaznosci { get; set; }
        public string Kategorie { get; set; }
        public string RodzajNadruku { get; set; }

    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Binding is positional, so an inserted or removed column shifts every later value
            // into the wrong property. For example, an extra column at index 2 lands in Opis and
            // pushes the old Opis text into KrotkiOpis.
            Map(m => m.Nazwa).Index(0);
            Map(m => m.SKU).Index(1);
            Map(m => m.Opis).Index(2);
            Map(m => m.KrotkiOpis).Index(3);
            Map(m => m.Zawartosc).Index(4);
            Map(m => m.Galeria).Index(5);
            Map(m => m.Smak).Index(6);
            Map(m => m.OpcjeProduktu).Index(7);
            Map(m => m.DodatkoweInformacje).Index(8);
            Map(m => m.Wymiary).Index(9);
            Map(m => m.MinimalneZamowienie).Index(10);
            Map(m => m.TerminWaznosci).Index(11);
            Map(m => m.Kategorie).Index(12);
            Map(m => m.RodzajNadruku).Index(13);
            
        }
    }
}
