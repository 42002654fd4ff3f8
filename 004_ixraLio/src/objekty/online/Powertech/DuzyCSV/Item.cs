/*
 * Describes one row of the Powertech CSV feed. Item holds ten text columns, and ItemMap binds each
 * property to a fixed column position for CsvHelper, so rows are read without relying on a header.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Powertech.DuzyCSV
{
    public class Item
    {
        public string grupaTowarowa { get; set; }

        public string producent { get; set; }

        public string nazwaProduktu { get; set; }

        public string cena { get; set; }

        public string symbol { get; set; }

        public string linkProduktu { get; set; }

        public string numerWSystemie { get; set; }

        public string dostepnosc { get; set; }

        public string EAN { get; set; }

        public string ilosc { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Indexes run 0 to 9 in file order. For example, the fourth field of a row becomes
            // cena and the ninth becomes EAN. Changing an index changes which field lands in which
            // property.
            Map(m => m.grupaTowarowa, true).Index(0);
            Map(m => m.producent, true).Index(1);
            Map(m => m.nazwaProduktu, true).Index(2);
            Map(m => m.cena, true).Index(3);
            Map(m => m.symbol, true).Index(4);
            Map(m => m.linkProduktu, true).Index(5);
            Map(m => m.numerWSystemie, true).Index(6);
            Map(m => m.dostepnosc, true).Index(7);
            Map(m => m.EAN, true).Index(8);
            Map(m => m.ilosc, true).Index(9);
        }
    }
}
