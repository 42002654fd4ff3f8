/*
 * Holds one product's data as a flat, mutable set of properties with no logic beyond a few
 * starting values, so every field carries whatever a caller assigns and nothing is computed or
 * validated here. Numbered families such as Atrybut/Wartosc (twelve slots each) and
 * Brutto/Netto/Waluta (nine slots each) are separate named properties rather than collections, so
 * code that fills or reads them must name each slot. Nine string properties start as empty
 * strings. All other strings start as null, and value-type fields start at zero or false.
 */
namespace ixraLio.Data.S2S
{
    public class ProductModelView
    {
        public int MarketPlaceId { get; set; }
        /// <summary>
        /// Id is long while IdP and TowarId are int. Assigning Id to either needs an explicit cast,
        /// which in an unchecked context wraps silently once the value passes int.MaxValue.
        /// </summary>
        public long Id { get; set; }
        public bool Eksport { get; set; }
        public string Symbol { get; set; }
        public string CodeCN { get; set; }
        public string CountryOfOrigin { get; set; }
        public string OtherSKU { get; set; }
        public string SymbolRodzica { get; set; }
        public string Typ { get; set; }
        /// <summary>
        /// The unsuffixed Atrybut and Wartosc are the first slots of their twelve-slot runs,
        /// followed by suffixes 2 to 12. Code that builds property names from an index must treat
        /// slot 1 as having no suffix.
        /// </summary>
        public string Atrybut { get; set; }
        public string Atrybut2 { get; set; }
        public string Atrybut3 { get; set; }
        public string Atrybut4 { get; set; }
        public string Atrybut5 { get; set; }
        public string Atrybut6 { get; set; }
        public string Atrybut7 { get; set; }
        public string Atrybut8 { get; set; }
        public string Atrybut9 { get; set; }
        public string Atrybut10 { get; set; }
        public string Atrybut11 { get; set; }
        public string Atrybut12 { get; set; }
        public string Wartosc { get; set; }
        public string Wartosc2 { get; set; }
        public string Wartosc3 { get; set; }
        public string Wartosc4 { get; set; }
        public string Wartosc5 { get; set; }
        public string Wartosc6 { get; set; }
        public string Wartosc7 { get; set; }
        public string Wartosc8 { get; set; }
        public string Wartosc9 { get; set; }
        public string Wartosc10 { get; set; }
        public string Wartosc11 { get; set; }
        public string Wartosc12 { get; set; }
        public decimal Stan { get; set; }
        /// <summary>
        /// Nullable, unlike Stan, so null here is distinct from 0. Stan cannot express absence and
        /// reads 0 when never set.
        /// </summary>
        public decimal? StanPole { get; set; }
        public decimal Rezerwacja { get; set; }
        public bool Wsklepie { get; set; }
        public decimal Waga { get; set; }
        public long AtrybutId { get; set; }
        public int IdP { get; set; }
        public int TowarId { get; set; }
        public long SklepId { get; set; }
        public int Wirtualny { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Glebokosc { get; set; }
        public string Flaga { get; set; }
        public string FlagaWartosc { get; set; }
        public string Gabaryt { get; set; }
        public string GabarytWeight { get; set; }
        /// <summary>
        /// These dates are plain strings, so nothing here enforces a format. Parsing and comparing
        /// them is left to whoever reads them.
        /// </summary>
        public string DataPromocji { get; set; }
        public string DataPromocjiStart { get; set; }
        public string DataPromocjiHurt { get; set; }
        public string KodKreskowy { get; set; }
        public string NumerDostawcy { get; set; }
        public string ProducentCode { get; set; }
        public string ProducerName { get; set; }
        public string PKWIU { get; set; }
        public string ProducentId { get; set; }
        public string Url { get; set; }
        public bool BestSeller { get; set; }
        public bool DostawaGratis { get; set; }
        public bool Negocjacja { get; set; }
        public bool Nowosc { get; set; }
        public bool Promocja { get; set; }
        public bool PromocjaHurt { get; set; }
        public bool Start { get; set; }
        public string WyborSpedytora { get; set; }
        public bool Wyprzedaz { get; set; }
        public bool Zapowiedz { get; set; }
        public string Lokalizacja { get; set; }
        /// <summary>
        /// These nullable ints and bools separate "not set" (null) from 0 or false, which callers
        /// must check with HasValue before reading Value.
        /// </summary>
        public int? HourQty { get; set; }
        public int? HourNoQty { get; set; }
        public bool? VirtualHit { get; set; }
        public bool? UseDefaultNotifyQty { get; set; }
        public string Opis { get; set; }
        public string Grupa { get; set; }
        public int? MapSetId { get; set; }
        public string Skrot { get; set; }
        public string Nazwa { get; set; }
        public string Producent { get; set; }
        public string Dostawca { get; set; }
        public string NazwaGrupy { get; set; }
        public string JM { get; set; }
        public string Uwagi { get; set; }
        public bool Ukryty { get; set; }
        /// <summary>
        /// Brutto, Netto and Waluta each run from an unsuffixed first slot to suffix 9. No code
        /// here ties the slots together, so setting one never updates another.
        /// </summary>
        public decimal Brutto { get; set; }
        public decimal Brutto2 { get; set; }
        public decimal Brutto3 { get; set; }
        public decimal Brutto4 { get; set; }
        public decimal Brutto5 { get; set; }
        public decimal Brutto6 { get; set; }
        public decimal Brutto7 { get; set; }
        public decimal Brutto8 { get; set; }
        public decimal Brutto9 { get; set; }
        /// <summary>
        /// The B-suffixed promo and SRP prices are independent fields from their unsuffixed
        /// counterparts below. Nothing recalculates one from the other.
        /// </summary>
        public decimal CenaPromoHurtB { get; set; }
        public decimal CenaPromoB { get; set; }
        public decimal CenaSRPB { get; set; }
        public decimal CenaZakupu { get; set; }
        public decimal Netto { get; set; }
        public decimal Netto2 { get; set; }
        public decimal Netto3 { get; set; }
        public decimal Netto4 { get; set; }
        public decimal Netto5 { get; set; }
        public decimal Netto6 { get; set; }
        public decimal Netto7 { get; set; }
        public decimal Netto8 { get; set; }
        public decimal Netto9 { get; set; }
        public decimal CenaPromoHurt { get; set; }
        public decimal CenaPromo { get; set; }
        public decimal CenaSRP { get; set; }
        public decimal StawkaVAT { get; set; }
        public decimal StawkaVATZakupu { get; set; }
        public string SymbolVAT { get; set; }
        public string SymbolVATZakupu { get; set; }
        public string Waluta { get; set; }
        public string Waluta2 { get; set; }
        public string Waluta3 { get; set; }
        public string Waluta4 { get; set; }
        public string Waluta5 { get; set; }
        public string Waluta6 { get; set; }
        public string Waluta7 { get; set; }
        public string Waluta8 { get; set; }
        public string Waluta9 { get; set; }
        public string IdCzasNiema { get; set; }
        public string IdCzasJest { get; set; }
        public string CzasRealizacjiWartoscDostepny { get; set; }
        public string CzasRealizacjiWartoscNiedostepny { get; set; }
        public string Dostawa { get; set; }
        public string OpisDostepnosci { get; set; }
        public bool NegocjacjaCeny { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeywords { get; set; }
        public string Tag { get; set; }
        public string MetaTitle { get; set; }
        public decimal MinimalnaIlosc { get; set; }
        public string Notes { get; set; }
        public bool CenaJednostkowa { get; set; }
        public string MiaraCenyJednostkowej { get; set; }
        public decimal PrzelicznikCenyJednostkowej { get; set; }
        public string PoleDodatkowe1 { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }
        public string Pochodzenie { get; set; }
        public string KodCN { get; set; }
        /// <summary>
        /// Property initializers run before the constructor body, so FullName and SK are already
        /// empty when the constructor starts.
        /// </summary>
        public string FullName { get; set; } = string.Empty;
        public string SK { get; set; } = string.Empty;
        public ProductModelView()
        {
            // A chained assignment evaluates from right to left, and every listed property
            // receives the same string.Empty value.
            Notes = Tag = MetaTitle = MetaKeywords = MetaDescription = string.Empty;
            CenaJednostkowa = false;
            // Starts at 1 rather than the decimal default of 0. Multiplying by an untouched
            // instance's value therefore leaves a number unchanged, for example 12.50 × 1 = 12.50,
            // instead of zeroing it.
            PrzelicznikCenyJednostkowej = 1m;
            MiaraCenyJednostkowej = KodCN = string.Empty;
        }
    }
}
