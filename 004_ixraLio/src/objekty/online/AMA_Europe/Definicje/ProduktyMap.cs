/*
 * Binds each Produkty property to a CsvHelper column header by exact text, so a renamed or missing
 * column fails CsvHelper's default header validation. OpisENG reads the column headed "Opis ANG",
 * while NazwaENG reads "Nazwa ENG".
 */
namespace ixraLio.objekty.online.AMA_Europe.Definicje
{
    public sealed class ProduktyMap : CsvHelper.Configuration.ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.SKU).Name("SKU");
            Map(m => m.EAN).Name("Kod Ean");
            Map(m => m.NazwaPL).Name("Nazwa PL");
            Map(m => m.NazwaENG).Name("Nazwa ENG");
            Map(m => m.NazwaDE).Name("Nazwa DE");
            Map(m => m.StockMW).Name("StockMW");
            Map(m => m.Asortyment).Name("Asortyment");
            Map(m => m.OpisPL).Name("Opis PL");
            Map(m => m.OpisENG).Name("Opis ANG");
            Map(m => m.OpisDE).Name("Opis DE");
            Map(m => m.ImagesLink).Name("Zdjęcie");
            Map(m => m.PricePLN).Name("PLN");
            Map(m => m.PriceEUR).Name("EUR");
            Map(m => m.Weight).Name("WEIGHT");
        }
    }
}
