/*
 * Describes one row of a product feed as nine text properties and binds each one to its column by
 * header name, so the order of the columns in the file does not matter.
 */
using CsvHelper.Configuration.Attributes;


namespace ixraLio.objekty.online.Italiano.DuzyCSV

{
    /*


        Kolejność kolumn:
        Zdjęcia produktu
        Kod produktu
        Okładka foto
        Nazwa produktu
        Opis produktu
        Kategoria główna
        Producent
        Stan magazynowy
        Cena netto zakupu

    */
    public class Produkty
    {

        public string ZdjeciaProduktu { get; set; }
        public string KodProduktu { get; set; }
        public string OkladkaFoto { get; set; }
        public string NazwaProduktu { get; set; }
        public string OpisProduktu { get; set; }
        public string KategoriaGlowna { get; set; }
        public string Producent { get; set; }
        /// <summary>
        /// Stock and price stay raw text, so no number format or culture is applied while reading.
        /// </summary>
        public string StanMagazynowy { get; set; }
        public string CenaNetto { get; set; }


    }

    /// <summary>
    /// Header names must match the first row exactly, Polish letters included. By default CsvHelper
    /// throws on read when a mapped header is missing.
    /// </summary>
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
