/*
 * Binds each DuzyCSV Produkty property to its Polish column header. The headers contain
 * diacritics, so the text must arrive with those characters intact to match, and a missing header
 * fails CsvHelper's default header validation.
 */
namespace ixraLio.objekty.online.AmaParts.DuzyCSV
{
    public sealed class ProduktyMap : CsvHelper.Configuration.ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.ZdjeciaProduktu).Name("Zdjęcia produktu");
            Map(m => m.KodProduktu).Name("Kod produktu");
            Map(m => m.OkladkaFoto).Name("Okładka foto");
            Map(m => m.NazwaProduktu).Name("Nazwa produktu");
            Map(m => m.OpisProduktu).Name("Opis produktu");
            Map(m => m.KategoriaGlowna).Name("Kategoria główna");
            Map(m => m.Producent).Name("Producent");
            Map(m => m.StanMagazynowy).Name("Stan magazynowy");
            Map(m => m.CenaNetto).Name("Cena netto zakupu");
        }
    }
}
