/*
 * Declares a product record and a CsvHelper map that binds each property to a CSV column by its
 * header name. Once the map is registered with a CsvReader, each data row becomes one Produkty.
 */
namespace ixraLio.objekty.online.CylaZo.Definicje
{
    using CsvHelper.Configuration;

    public class Produkty
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Zdjecia { get; set; }
        public string Kategoria { get; set; }
        public string Producent { get; set; }
        /// <summary>
        /// Stan and Cena are the only decimal properties, so their text must parse as a number or
        /// reading that row fails; Waga stays a string.
        /// </summary>
        public decimal Stan { get; set; }
        public decimal Cena { get; set; }
        public string Waga { get; set; }
        public string TypAsortymentu { get; set; }

    }

    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.Symbol).Name("symbol");
            Map(m => m.Nazwa).Name("nazwa");
            Map(m => m.Opis).Name("opis");
            Map(m => m.Zdjecia).Name("zdjecia");
            Map(m => m.Kategoria).Name("kategoria");
            Map(m => m.Producent).Name("producent");
            Map(m => m.Stan).Name("stan");
            Map(m => m.Cena).Name("cena");
            // Unlike the lowercase names above, these two headers have a capital letter, and one
            // has a space, and they must match the file's header as written.
            Map(m => m.Waga).Name("Waga");
            Map(m => m.TypAsortymentu).Name("Typ asortymentu");
        }
    }
}
