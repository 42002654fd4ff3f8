/*
 * Describes one row of a tab-separated product file and binds each property to a column by
 * position for CsvHelper. KQSConnector.PrzetworzDuzy refers to Item and ItemMap by string,
 * together with this namespace, so those strings must stay in step with these type names.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.KQS.DuzyCSV
{
    /// <summary>
    /// Every column is held as a string, prices, stock and weights included, so a malformed number
    /// never stops parsing; any conversion is left to the code that reads the item.
    /// </summary>
    public class Item
    {
        public string Numer { get; set; }

        public string NazwaProduktu { get; set; }

        public string PKWiU { get; set; }

        public string JednostkaMiary { get; set; }

        public string KrotkiOpis { get; set; }

        public string Opis { get; set; }

        public string CenaDetaliczna { get; set; }

        public string GradacjaCenaDetaliczna { get; set; }

        public string PromocjaCenaDetaliczna { get; set; }



        public string PromocjaDetaliczna { get; set; }

        public string CenaHurtowa { get; set; }

        public string GradacjaCenaHurtowa { get; set; }

        public string PromocjaCenaHurtowa { get; set; }

        public string PromocjaHurtowa { get; set; }

        public string Kategoria { get; set; }

        public string Producent { get; set; }

        public string Aktywnosc { get; set; }

        public string Stan { get; set; }

        public string WagaProduktu { get; set; }

        public string StawkaVAT { get; set; }

        public string Widocznosc { get; set; }

        public string SlowaWyszukiwarka { get; set; }

        public string OpisWyszukiwarka { get; set; }

        public string KodProduktu { get; set; }

        public string KodNaszDostawcy { get; set; }

        public string KodProduktuUDostawcy { get; set; }

        public string Obrazek { get; set; }

        public string DostepnoscStala { get; set; }

        public string DostepnoscPoWyczerpaniu { get; set; }
        public string DrugaKategoria { get; set; }
        public string TrzeciaKategoria { get; set; }
    }

    /// <summary>
    /// Maps by index only, so header text is never consulted and the file's column order must match
    /// exactly; shifting one column moves every later value into the wrong property.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Indexes run from 0 to 30 with no gaps, one per Item property and 31 columns in all;
            // inserting a column means renumbering every mapping after it.
            Map(m => m.Numer).Index(0);
            Map(m => m.NazwaProduktu).Index(1);
            Map(m => m.PKWiU).Index(2);
            Map(m => m.JednostkaMiary).Index(3);
            Map(m => m.KrotkiOpis).Index(4);
            Map(m => m.Opis).Index(5);
            Map(m => m.CenaDetaliczna).Index(6);
            Map(m => m.GradacjaCenaDetaliczna).Index(7);
            Map(m => m.PromocjaCenaDetaliczna).Index(8);
            // Index 9 follows 8 directly; the blank lines in Item above do not stand for any
            // skipped column.
            Map(m => m.PromocjaDetaliczna).Index(9);
            Map(m => m.CenaHurtowa).Index(10);
            Map(m => m.GradacjaCenaHurtowa).Index(11);
            Map(m => m.PromocjaCenaHurtowa).Index(12);
            Map(m => m.PromocjaHurtowa).Index(13);
            Map(m => m.Kategoria).Index(14);
            Map(m => m.Producent).Index(15);
            Map(m => m.Aktywnosc).Index(16);
            Map(m => m.Stan).Index(17);
            Map(m => m.WagaProduktu).Index(18);
            Map(m => m.StawkaVAT).Index(19);
            Map(m => m.Widocznosc).Index(20);
            Map(m => m.SlowaWyszukiwarka).Index(21);
            Map(m => m.OpisWyszukiwarka).Index(22);
            Map(m => m.KodProduktu).Index(23);
            Map(m => m.KodNaszDostawcy).Index(24);
            Map(m => m.KodProduktuUDostawcy).Index(25);
            Map(m => m.Obrazek).Index(26);
            Map(m => m.DostepnoscStala).Index(27);
            Map(m => m.DostepnoscPoWyczerpaniu).Index(28);
            Map(m => m.DrugaKategoria).Index(29);
            Map(m => m.TrzeciaKategoria).Index(30);

        }
    }

}
