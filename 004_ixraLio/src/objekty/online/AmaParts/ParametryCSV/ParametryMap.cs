/*
 * Binds Parametry properties to the parameter CSV headers; "Wartość" must keep its diacritic to
 * match.
 */
namespace ixraLio.objekty.online.AmaParts.ParametryCSV
{
    public sealed class ParametryMap : CsvHelper.Configuration.ClassMap<Parametry>
    {
        public ParametryMap()
        {
            Map(m => m.KodProduktu).Name("Kod produktu");
            Map(m => m.Parametr).Name("Parametr");
            Map(m => m.Wartosc).Name("Wartość");
        }
    }
}
