/*
 * Tells CsvHelper which header text fills each Produkty property. Columns are matched by name
 * rather than position, so the column order in the file may change.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.MiroMark.Definicje
{
    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.Nazwa).Name("Nazwa");
            // Header names must match the file exactly, including spaces and Polish letters; for
            // example, "Materiał" does not match a header written without the diacritic.
            Map(m => m.Kolor_mebla).Name("Kolor mebla");
            Map(m => m.Material).Name("Materiał");
            Map(m => m.Wykonczenie).Name("Wykończenie");
            Map(m => m.Opis_oferty).Name("Opis oferty");
            Map(m => m.Wysokosc_mebla).Name("Wysokość mebla [cm]");
            Map(m => m.Szerokosc_mebla).Name("Szerokość mebla [cm]");
            Map(m => m.Glebokosc_mebla).Name("Głębokość mebla [cm]");
            Map(m => m.Powierzchnia_spania).Name("Powierzchnia spania");
            Map(m => m.CenaZakupuNetto).Name("Cena zakupu netto");
            Map(m => m.CenaSprzedazySugerowanaBrutto).Name("Cena Sprzedaży Sugerowana Brutto");
            Map(m => m.IndexProducenta).Name("Index Producenta");
            Map(m => m.EAN).Name("EAN");
            Map(m => m.Objetosc).Name("Objętość");
            Map(m => m.Waga).Name("Waga");
            // The leading space is part of the header text being matched, so a header written
            // plainly as "Kolekcja" would not bind here.
            Map(m => m.Kolekcja).Name(" Kolekcja");
            // The fifteen photo headers share the text "Zdjęcia" and differ only by number, and
            // each goes to the Zdjecie slot with the same number.
            Map(m => m.Zdjecie1).Name("Zdjęcia 1");
            Map(m => m.Zdjecie2).Name("Zdjęcia 2");
            Map(m => m.Zdjecie3).Name("Zdjęcia 3");
            Map(m => m.Zdjecie4).Name("Zdjęcia 4");
            Map(m => m.Zdjecie5).Name("Zdjęcia 5");
            Map(m => m.Zdjecie6).Name("Zdjęcia 6");
            Map(m => m.Zdjecie7).Name("Zdjęcia 7");
            Map(m => m.Zdjecie8).Name("Zdjęcia 8");
            Map(m => m.Zdjecie9).Name("Zdjęcia 9");
            Map(m => m.Zdjecie10).Name("Zdjęcia 10");
            Map(m => m.Zdjecie11).Name("Zdjęcia 11");
            Map(m => m.Zdjecie12).Name("Zdjęcia 12");
            Map(m => m.Zdjecie13).Name("Zdjęcia 13");
            Map(m => m.Zdjecie14).Name("Zdjęcia 14");
            Map(m => m.Zdjecie15).Name("Zdjęcia 15");
        }
    }
}
