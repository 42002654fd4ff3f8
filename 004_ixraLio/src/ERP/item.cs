/*
 * Carries one ERP package product or attribute as plain properties: nine numbered price levels,
 * twelve feature name/value pairs, stock, availability, promotion, symbol and size fields. The
 * class holds no logic except MagXml, whose getter hands out one list created with the item.
 * XmlArray and XmlArrayItem map that list to a "magazyny" element with "magazyn" children for
 * System.Xml.Serialization.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ixraLio.ERP
{
    /// <summary>
    /// Produkt paczki ERP (element "produkt" w paczka/produkty): jeden produkt lub atrybut w postaci,
    /// w jakiej produkt.cs przekazuje go szybkiej aktualizacji sklepów. Flagi są napisami "on"/"off".
    /// </summary>
    [System.Serializable()]
    public class item
    {
        /// <summary>
        /// These stock and timing values are nullable, so "not given" stays null. The plain
        /// decimal, int and bool properties below read as 0 or false when unset.
        /// </summary>
        public bool? VirtualHit { get; set; }
        public int? HourNoQty { get; set; }
        public int? HourQty { get; set; }
        public decimal? StanFizyczny { get; set; }
        public decimal? StanWirtualny { get; set; }
        public bool? UseDefaultNotifyQty { get; set; }
        public bool DiffrentPromotionInShoper { get; set; }
        /// <summary>
        /// A list of sets. It is not created here, so it stays null until a caller assigns one.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Produkt.Zestaw> NowyZestaw { get; set; }
        public string SK { get; set; }
        public decimal? SalesSixtyDays { get; set; }
        public int Typ { get; set; }
        public decimal Sprzedano { get; set; }
        public bool Wyprzedaz { get; set; }
        public string Producent { get; set; }
        public int Dystrybutor { get; set; }
        public string DystrybutorName { get; set; }
        public int AtrybutId { get; set; }
        public string BestSeller { get; set; }
        public string DostawaGratis { get; set; }
        public string Nowosc { get; set; }
        /// <summary>
        /// Nine numbered gross prices, and further down nine net prices (Netto1–Netto9) and Waluta
        /// to Waluta9. As decimals, an unset price reads as 0.
        /// </summary>
        public decimal Brutto1 { get; set; }
        public decimal Brutto2 { get; set; }
        public decimal Brutto3 { get; set; }
        public decimal Brutto4 { get; set; }
        public decimal Brutto5 { get; set; }
        public decimal Brutto6 { get; set; }
        public decimal Brutto7 { get; set; }
        public decimal Brutto8 { get; set; }
        public decimal Brutto9 { get; set; }
        /// <summary>
        /// The feature names run from CechaNazwa (no suffix) to CechaNazwa12, numbered like the
        /// CechaWartosc values below.
        /// </summary>
        public string CechaNazwa { get; set; }
        public string CechaNazwa2 { get; set; }
        public string CechaNazwa3 { get; set; }
        public string CechaNazwa4 { get; set; }
        public string CechaNazwa5 { get; set; }
        public string CechaNazwa6 { get; set; }
        public string CechaNazwa7 { get; set; }
        public string CechaNazwa8 { get; set; }
        public string CechaNazwa9 { get; set; }
        public string CechaNazwa10 { get; set; }
        public string CechaNazwa11 { get; set; }
        public string CechaNazwa12 { get; set; }
        public string CechaWartosc { get; set; }
        public string CechaWartosc2 { get; set; }
        public string CechaWartosc3 { get; set; }
        public string CechaWartosc4 { get; set; }
        public string CechaWartosc5 { get; set; }
        public string CechaWartosc6 { get; set; }
        public string CechaWartosc7 { get; set; }
        public string CechaWartosc8 { get; set; }
        public string CechaWartosc9 { get; set; }
        public string CechaWartosc10 { get; set; }
        public string CechaWartosc11 { get; set; }
        public string CechaWartosc12 { get; set; }
        /// <summary>
        /// Unlike the promotional and SRP prices after it, Cena is text, so any formatting of it is
        /// left to whoever fills it.
        /// </summary>
        public string Cena { get; set; }
        public decimal CenaHurtPromo { get; set; }
        public decimal CenaHurtPromoB { get; set; }
        public decimal CenaPromo { get; set; }
        public decimal CenaPromoB { get; set; }
        public decimal CenaSRP { get; set; }
        public decimal CenaSRPBrutto { get; set; }
        /// <summary>
        /// The availability time and its type variants are text, not numbers or enums, so no value
        /// is checked here.
        /// </summary>
        public string CzasDostepnosci { get; set; }
        public string CzasDostepnosciTyp { get; set; }
        public string CzasDostepnosciTypJest { get; set; }
        public string CzasDostepnosciTypNieMa { get; set; }
        public string CzasDostepnosciWartosc { get; set; }
        /// <summary>
        /// Two separate flags: whether this entry is an attribute, and whether the product has
        /// attributes.
        /// </summary>
        public bool CzyJestAtrybut { get; set; }
        public bool CzyProduktMaAtrybuty { get; set; }
        public string DataPromocji { get; set; }
        public string DataPromocjiStart { get; set; }
        public string DataPromocjiHurt { get; set; }
        public string Dostawa { get; set; }
        public string Dostepny { get; set; }
        public string Flaga { get; set; }
        public string FlagaWartosc { get; set; }
        /// <summary>
        /// The quantity is text, while the stock values StanFizyczny and StanWirtualny above are
        /// nullable decimals.
        /// </summary>
        public string Ilosc { get; set; }
        public string KluczObcy { get; set; }
        public string KluczObcyRodzic { get; set; }
        public string KodKreskowy { get; set; }
        public string NaStart { get; set; }
        public string Nazwa { get; set; }
        /// <summary>
        /// Purchase prices, both as given and averaged, each net and gross. They default to 0 like
        /// the other decimals.
        /// </summary>
        public decimal CenaZakupu { get; set; }
        public decimal CenaZakupuBrutto { get; set; }
        public decimal UsrednionaCenaZakupu { get; set; }
        public decimal UsrednionaCenaZakupuBrutto { get; set; }
        public decimal Netto1 { get; set; }
        public decimal Netto2 { get; set; }
        public decimal Netto3 { get; set; }
        public decimal Netto4 { get; set; }
        public decimal Netto5 { get; set; }
        public decimal Netto6 { get; set; }
        public decimal Netto7 { get; set; }
        public decimal Netto8 { get; set; }
        public decimal Netto9 { get; set; }
        public int ProgramId { get; set; }
        public bool WysylajStanNaMagazyny { get; set; }
        public string Promocja { get; set; }
        public string PromocjaHurt { get; set; }
        public string Rezerwacja { get; set; }
        public string SklepId { get; set; }
        public string StatusDostepnosci { get; set; }
        public string StatusDostepnosciId { get; set; }
        public string Symbol { get; set; }
        public string Symbol2 { get; set; }
        public string Symbol3 { get; set; }
        public string NumerDostawcy { get; set; }
        public string SymbolRodzica { get; set; }
        public string VAT { get; set; }
        public string VATZakupu { get; set; }
        public string VATSymbol { get; set; }
        public string VATSymbolZakupu { get; set; }
        public string Waga { get; set; }
        public string Waluta { get; set; }
        public string Waluta2 { get; set; }
        public string Waluta3 { get; set; }
        public string Waluta4 { get; set; }
        public string Waluta5 { get; set; }
        public string Waluta6 { get; set; }
        public string Waluta7 { get; set; }
        public string Waluta8 { get; set; }
        public string Waluta9 { get; set; }
        public string Widok { get; set; }
        public int WirtualnyId { get; set; }
        public bool Znaleziono { get; set; }
        /// <summary>
        /// Typed as XmlCDataSection, so XmlSerializer writes the content as a CDATA section and
        /// does not escape markup characters in it.
        /// </summary>
        public System.Xml.XmlCDataSection SkladnikiKompletu { get; set; }
        public string PlanowanaDostawa { get; set; }
        public string PoleDodatkowe { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }
        public string Lokalizacja { get; set; }
        public string Gabaryt { get; set; }
        public string Uwaga { get; set; }
        public string Wysokosc { get; set; }
        public string Szerokosc { get; set; }
        public string Glebokosc { get; set; }

        /// <summary>
        /// Created together with the item and never reassigned in this class, so MagXml never
        /// returns null and entries can be added to it at once.
        /// </summary>
        private ArrayList magXml = new ArrayList();
        /// <summary>
        /// Stany magazynów (webMagazynCecha); jak w innych listach XML paczki setter dopisuje element.
        /// </summary>
        [XmlArray("magazyny"), XmlArrayItem("magazyn", typeof(ixraLio.ERP.web.webMagazynCecha))]
        public ArrayList MagXml
        {
            // Returns the same ArrayList instance each time, so adding to what the getter returns
            // changes the item's stock list.
            get { return magXml; }
            // The assigned object becomes one more entry of the existing list, so assigning never
            // clears or replaces earlier entries.
            set { magXml.Add(value); }
        }
    }
}
