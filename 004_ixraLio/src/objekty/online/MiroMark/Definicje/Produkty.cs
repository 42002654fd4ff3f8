/*
 * Holds one row of the product CSV as filled through ProduktyMap. Every column is a string,
 * including prices, dimensions, volume and weight, so no number or culture parsing happens at this
 * stage; photos come as fifteen separate slots.
 */
namespace ixraLio.objekty.online.MiroMark.Definicje
{
    public class Produkty
    {
        public string Nazwa { get; set; }
        public string Kolor_mebla { get; set; }
        public string Material { get; set; }
        public string Wykonczenie { get; set; }
        public string Opis_oferty { get; set; }
        public string Wysokosc_mebla { get; set; }
        public string Szerokosc_mebla { get; set; }
        public string Glebokosc_mebla { get; set; }
        public string Powierzchnia_spania { get; set; }
        /// <summary>
        /// Both price columns stay as the file's text; for example, "1299,00" is kept as written
        /// and not converted to a decimal.
        /// </summary>
        public string CenaZakupuNetto { get; set; }
        public string CenaSprzedazySugerowanaBrutto { get; set; }
        public string IndexProducenta { get; set; }
        public string EAN { get; set; }
        public string Objetosc { get; set; }
        public string Waga { get; set; }
        public string Kolekcja { get; set; }
        public string Zdjecie1 { get; set; }
        public string Zdjecie2 { get; set; }
        public string Zdjecie3 { get; set; }
        public string Zdjecie4 { get; set; }
        public string Zdjecie5 { get; set; }
        public string Zdjecie6 { get; set; }
        public string Zdjecie7 { get; set; }
        public string Zdjecie8 { get; set; }
        public string Zdjecie9 { get; set; }
        public string Zdjecie10 { get; set; }
        public string Zdjecie11 { get; set; }
        public string Zdjecie12 { get; set; }
        public string Zdjecie13 { get; set; }
        public string Zdjecie14 { get; set; }
        public string Zdjecie15 { get; set; }
    }
}
