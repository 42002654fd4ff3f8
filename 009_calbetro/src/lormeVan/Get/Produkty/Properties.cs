/*
 * Carries the settings the product fetcher reads while building its product query. Switches and
 * filter texts sit at the top level, beside four nested groups: the ERP column for each product
 * property (Field), the price list for each level (Ceny), the query parameters (Parameters) and
 * the w2s reading settings (W2SProperties). None of these classes has initializers, so reference
 * members stay null and value members keep their defaults until the products screen fills them.
 */
using System;
using System.Collections.Generic;

namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// What the product fetcher (IProdukty) reads: the products screen builds it from the shop's
    /// product settings (w_produkty.GetWlasciwosciProdukty) before Produkty() runs.
    /// </summary>
    public class Properties
    {
        /// <summary>
        /// No initializer, so SKUs is null until set, and null is distinct from an empty list for
        /// any reader.
        /// </summary>
        public List<string> SKUs { get; set; }
        public bool WithOutComponents { get; set; }
        public bool NazwaCala { get; set; }
        public bool IndeksProducentaJakoLokalizacja { get; set; }
        public bool PowiazanieAtrybutowPoIdArtykulu { get; set; }
        public bool PoliczSkladnikizeWszystkichMagazynow { get; set; }
        public bool MistralDesc { get; set; }
        public bool opis_IMPE_ART_EXTRA { get; set; }
        public string wyborZnacznika { get; set; }
        public bool stanBezRezerwacji { get; set; }
        public bool stanBezRezerwacjiZUwzglednieniemOdbiorcow { get; set; }
        public bool katPoleKategoria { get; set; }
        public string sklepCecha { get; set; }
        public string sklepCechaWartosc { get; set; }
        public bool obslugaSklepu { get; set; }
        public string jakieMagazyny { get; set; }
        public bool promocjaHurt { get; set; }
        public bool promocjaSubiekt { get; set; }
        public string innerPW { get; set; }
        public bool ProduktRoznica { get; set; }
        public string ProduktRoznicaJednostka { get; set; }
        public int ProduktyRoznicaCzas { get; set; }
        /// <summary>
        /// DateTime.MinValue when the screen sets nothing, which is earlier than any real run.
        /// </summary>
        public DateTime DataOstatniegoUruchomienia { get; set; }
        public string PaczkaAktualizowanych { get; set; }
        public string _dostepnoscOpis { get; set; }
        public string _dostepnoscOpisSQL { get; set; }
        public bool _filtrProducent { get; set; }
        public bool _filtrDostawca { get; set; }
        public bool _filtrGrupa { get; set; }
        public string _filtrSQL { get; set; }
        public string _stringProducent { get; set; }
        public bool _innyProducent { get; set; }
        public bool _sello { get; set; }
        public string _selloDB { get; set; }
        public string _selloSQL { get; set; }
        public bool stanWieleBaz { get; set; }
        public string jakieBazyStan { get; set; }
        /// <summary>
        /// Null until the screen assigns it, like every list and group here.
        /// </summary>
        public List<emo.Context.magazyny_kolejnosc> Magazyny { get; set; }
        /// <summary>
        /// These four groups start null. Reading a member such as Pola.Nazwa before the screen
        /// creates the group throws NullReferenceException.
        /// </summary>
        public Field Pola { get; set; }
        public Ceny Cenniki { get; set; }
        public Parameters SQLParam { get; set; }
        public W2SProperties W2S { get; set; }
    }

    /// <summary>The ERP fields (column names) that hold each product property.</summary>
    public class Field
    {
        /// <summary>
        /// Each member names the ERP column to read the property from, not the property's value.
        /// </summary>
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public string OpisSkrocony { get; set; }
        public string PoleOpis { get; set; }
        public string Bestseller { get; set; }
        public string Dostawa { get; set; }
        public string Gabaryt { get; set; }
        public string innePole { get; set; }
        public string Nowosc { get; set; }
        public string Promocja { get; set; }
        public string Spedytor { get; set; }
        public string Start { get; set; }
        public string Waga { get; set; }
        public string Wyprzedaz { get; set; }
        public string Zapowiedz { get; set; }
        public string Negocjacja { get; set; }
        public string Minimalna { get; set; }
        public string DomyslnaJednostka { get; set; }
        public string GabarytWeight { get; set; }
        public string PoleDodatkowe1 { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }
    }

    /// <summary>The ERP price lists read for each price level.</summary>
    public class Ceny
    {
        /// <summary>
        /// Detal, Hurt and Poziom3 to Poziom9 give nine levels, as many as the Brutto and Netto
        /// pairs of ProductViewModel. CenaPromo and SRP name the lists for the promotional and
        /// suggested prices.
        /// </summary>
        public string CenaPromo { get; set; }
        public string Detal { get; set; }
        public string Hurt { get; set; }
        public string Poziom3 { get; set; }
        public string Poziom4 { get; set; }
        public string Poziom5 { get; set; }
        public string Poziom6 { get; set; }
        public string Poziom7 { get; set; }
        public string Poziom8 { get; set; }
        public string Poziom9 { get; set; }
        public string SRP { get; set; }
    }

    /// <summary>The values passed to the product query as its parameters.</summary>
    public class Parameters
    {
        /// <summary>
        /// An int defaulting to 0 and a set of bool switches defaulting to false, so an unset
        /// Parameters object turns every option off.
        /// </summary>
        public int IdUstawienia { get; set; }
        public bool tylkoZaktualizowane { get; set; }
        public bool aktTylkoZdjecia { get; set; }
        public bool kompletSkladniki { get; set; }
        public bool kompletSkladnikiStan { get; set; }
        public bool exportAtrybutu { get; set; }
        public string separatorAtrybutu { get; set; }
        public bool ExpAtrybutWaga { get; set; }
        public bool bezZestawu { get; set; }
    }

    /// <summary>The settings of the program's own (w2s) product reading.</summary>
    public class W2SProperties
    {
        public string FiltrCena { get; set; }
        public string FiltrDostepnosc { get; set; }
        public bool MapujKategorieAsortymentowe { get; set; }
        /// <summary>
        /// MagDoSklepu and FirmaId default to 0 when not set.
        /// </summary>
        public int MagDoSklepu { get; set; }
        public string JakieMagazyny { get; set; }
        public bool PrzeliczajOdBrutto { get; set; }
        public int FirmaId { get; set; }
        public bool OpisW2S { get; set; }
    }
}
