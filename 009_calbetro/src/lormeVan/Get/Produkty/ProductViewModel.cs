/*
 * Holds one product row for the products screen and derives two values that the differential
 * upload compares with what was last sent. CalculateN turns the stock into a non-negative
 * quantity. CalculateFastHash joins chosen fields through Append, separating them with '|', and
 * hashes that text into a 16-digit hex fingerprint. Only Stan, Symbol and the fields listed in
 * CalculateFastHash affect the fingerprint. The other properties are carried data for the screen
 * and the export, filled by name from the query's columns.
 */
using System;
using System.Globalization;
using System.Text;

namespace lormeVan.Get.Produkty
{
    /// <summary>
    /// One ERP product row as the product fetcher (IProdukty.Produkty) reads it for the products
    /// screen: identity, shop link, attributes, stock, the nine price levels and the shop flags.
    /// Property names are the query's column names.
    /// </summary>
    public class ProductViewModel
    {
        public int Id { get; set; }
        public int id { get; set; }
        public int IdP { get; set; }
        public string IdTowar { get; set; }
        public int TowarId { get; set; }
        public int ProgramEmoId { get; set; }
        public int ApiId { get; set; }
        public string Identyfikator { get; set; }
        public long? SklepId { get; set; }
        public long? AtrybutId { get; set; }
        public bool WSklepie { get; set; }
        public bool Eksport { get; set; }
        public bool Visible { get; set; }
        public bool Ukryty { get; set; }
        public bool znacznik { get; set; }
        public bool Roznica { get; set; }
        /// <summary>
        /// SK is the fingerprint stored for the product. CalculateFastHash only computes a new one
        /// and never writes here, so the caller compares the two and stores the new value itself.
        /// </summary>
        public string SK { get; set; }
        public DateTime? Aktualizacja { get; set; }
        public decimal? IloscAktualizacji { get; set; }
        public decimal? CenaAktualizacji { get; set; }

        public string Symbol { get; set; }
        public string Sku { get; set; }
        public string OtherSKU { get; set; }
        public string Parent { get; set; }
        public string Typ { get; set; }
        public int Wirtualny { get; set; }
        public string FullName { get; set; }
        public string Nazwa { get; set; }
        public string Skrot { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public string JM { get; set; }
        public string KodKreskowy { get; set; }
        public string NumerDostawcy { get; set; }
        public string PKWIU { get; set; }
        public string KodCN { get; set; }
        public string Pochodzenie { get; set; }
        public string Lokalizacja { get; set; }
        public string Url { get; set; }
        public string Tag { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeywords { get; set; }
        public int? Grupa { get; set; }
        public string NazwaGrupy { get; set; }
        public int? ProducentId { get; set; }
        public string Producent { get; set; }
        public string Dostawca { get; set; }

        public string Atrybut { get; set; }
        public string Atrybut2 { get; set; }
        public string Atrybut3 { get; set; }
        public string Atrybut4 { get; set; }
        public string Atrybut5 { get; set; }
        public string Wartosc { get; set; }
        public string Wartosc2 { get; set; }
        public string Wartosc3 { get; set; }
        public string Wartosc4 { get; set; }
        public string Wartosc5 { get; set; }
        public string Flaga { get; set; }
        public string FlagaWartosc { get; set; }
        public string Gabaryt { get; set; }
        public string WagaGabarytowa { get; set; }
        public string WyborSpedytora { get; set; }
        public string PoleDodatkowe1 { get; set; }
        public string PoleDodatkowe2 { get; set; }
        public string PoleDodatkowe3 { get; set; }
        public string PoleDodatkowe4 { get; set; }

        /// <summary>
        /// Stan feeds both CalculateN and the fingerprint, so any stock change alters the computed
        /// SK. Qty, Rezerwacja and the dimensions take no part in either.
        /// </summary>
        public decimal? Stan { get; set; }
        /// <summary>The quantity the shop holds (the shop-stock line of the stock window).</summary>
        public decimal? Qty { get; set; }
        public decimal? Rezerwacja { get; set; }
        public decimal? MinimalnaIlosc { get; set; }
        public decimal? Waga { get; set; }
        public decimal? Wysokosc { get; set; }
        public decimal? Szerokosc { get; set; }
        public decimal? Glebokosc { get; set; }
        public string OpisDostepnosci { get; set; }
        public int? IdCzasJest { get; set; }
        public int? IdCzasNieMa { get; set; }
        public string CzasDostepny { get; set; }
        public string CzasNiedostepny { get; set; }
        public string CzasWartoscDostepny { get; set; }
        public string CzasWartoscNiedostepny { get; set; }
        /// <summary>
        /// Non-nullable, so an unset Dostawa reads as DateTime.MinValue rather than null. It is not
        /// part of the fingerprint.
        /// </summary>
        public DateTime Dostawa { get; set; }

        public bool BestSeller { get; set; }
        public bool DostawaGratis { get; set; }
        public bool Negocjacja { get; set; }
        public bool Nowosc { get; set; }
        public bool Promocja { get; set; }
        public bool PromocjaHurt { get; set; }
        public bool Start { get; set; }
        public bool Wyprzedaz { get; set; }
        public bool Zapowiedz { get; set; }
        public DateTime? DataPromocji { get; set; }
        public DateTime? DataPromocjiStart { get; set; }
        public DateTime? DataPromocjiHurt { get; set; }

        /// <summary>
        /// Brutto, Netto, CenaPromo and CenaPromoB enter both hash variants. Brutto2 to Brutto9,
        /// CenaSRP and StawkaVAT enter only the new one. Netto2 to Netto9 enter neither, so a
        /// change to those alone leaves SK unchanged.
        /// </summary>
        public decimal? Cena { get; set; }
        public decimal? Brutto { get; set; }
        public decimal? Brutto2 { get; set; }
        public decimal? Brutto3 { get; set; }
        public decimal? Brutto4 { get; set; }
        public decimal? Brutto5 { get; set; }
        public decimal? Brutto6 { get; set; }
        public decimal? Brutto7 { get; set; }
        public decimal? Brutto8 { get; set; }
        public decimal? Brutto9 { get; set; }
        public decimal? Netto { get; set; }
        public decimal? Netto2 { get; set; }
        public decimal? Netto3 { get; set; }
        public decimal? Netto4 { get; set; }
        public decimal? Netto5 { get; set; }
        public decimal? Netto6 { get; set; }
        public decimal? Netto7 { get; set; }
        public decimal? Netto8 { get; set; }
        public decimal? Netto9 { get; set; }
        public decimal? CenaPromo { get; set; }
        public decimal? CenaPromoB { get; set; }
        public decimal? CenaPromoHurt { get; set; }
        public decimal? CenaPromoHurtB { get; set; }
        public decimal? CenaSRP { get; set; }
        public decimal? CenaSRPB { get; set; }
        public decimal? CenaZakupu { get; set; }
        public decimal? StawkaVAT { get; set; }
        public decimal? StawkaVATZakupu { get; set; }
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

        // WAPRO links of one article to its goods (PowielDane duplicates rows linked by symbol).
        public int powiazania_po_symbolu { get; set; }
        public int usunac_powiazania_po_symbolu { get; set; }
        public int? ID_ARTYKULU1 { get; set; }
        public int? ID_ARTYKULU1_REF { get; set; }
        public int? ID_TOWARU { get; set; }
        public decimal? IlososcProduktow { get; set; }
        public int cht_IdTowar { get; set; }
        public int cht_IdCecha { get; set; }
        public int cht_IdCechaCo { get; set; }

        /// <summary>
        /// Null unless the reader sets it, so the group check must be given a row whose Produkt is
        /// filled.
        /// </summary>
        public ProductInfo Produkt { get; set; }

        /// <summary>The product's group as the group check of the export reads it.</summary>
        public class ProductInfo
        {
            public string GroupName { get; set; }
        }

        /// <summary>
        /// The quantity the differential update compares with the quantity last sent: the stock,
        /// with a missing or negative stock counted as zero.
        /// </summary>
        public decimal? CalculateN(decimal? stan, bool isNewAlgorithm, bool isGross)
        {
            // The result depends only on stan. For example, null gives 0, -3 gives 0 and 7.5 gives
            // 7.5.
            decimal n = stan.GetValueOrDefault();
            return n < 0 ? 0 : n;
        }

        /// <summary>
        /// The fingerprint (SK) of what the shop receives for this product; a product whose stored
        /// SK differs from it has changed since the last upload. The new algorithm covers the
        /// texts, prices, stock and flags, the old one only the symbol, stock and prices.
        /// Hex of a 64-bit FNV-1a hash of the fields joined with '|'.
        /// </summary>
        public string CalculateFastHash(bool isNewAlgorithm)
        {
            // The order of the Append calls is part of the fingerprint. Reordering, adding or
            // removing a field changes the SK of every product, so all of them would look changed
            // after the next comparison.
            StringBuilder sb = new StringBuilder();
            // With the old algorithm and only Symbol "A" set, the hashed text is "A||||||": one
            // value and six separators, because each of the six fields ends with '|'.
            Append(sb, Symbol, Stan, Brutto, Netto, CenaPromo, CenaPromoB);
            if (isNewAlgorithm)
            {
                // The new algorithm's fields are appended after the six shared ones, so the two
                // variants never give the same text for a product.
                Append(sb, Nazwa, Opis, Skrot, KodKreskowy, OpisDostepnosci, Producent, Grupa, Waga,
                    Visible, Atrybut, Wartosc, Atrybut2, Wartosc2, Promocja, DataPromocji,
                    Brutto2, Brutto3, Brutto4, Brutto5, Brutto6, Brutto7, Brutto8, Brutto9, CenaSRP, StawkaVAT);
            }
            // 14695981039346656037 and 1099511628211 are the standard 64-bit FNV offset basis and
            // FNV prime.
            ulong hash = 14695981039346656037UL;
            foreach (char c in sb.ToString())
            {
                // Each UTF-16 char is XORed in whole, not each byte. The result therefore differs
                // from FNV-1a over the UTF-8 bytes of the same text, and another tool must hash
                // chars the same way to match a stored SK.
                hash ^= c;
                hash *= 1099511628211UL;
            }
            // "x16" pads with zeros to exactly 16 lowercase hex digits, so equal hashes always
            // give equal strings.
            return hash.ToString("x16");
        }

        private static void Append(StringBuilder sb, params object[] values)
        {
            foreach (object v in values)
            {
                // Invariant culture keeps "12.5" from becoming "12,5" on a Polish system. A null
                // value appends nothing, so null and an empty text hash alike. Decimals keep their
                // scale, so 12.50m and 12.5m give different text and different SKs, and booleans
                // give "True" or "False".
                sb.Append(Convert.ToString(v, CultureInfo.InvariantCulture)).Append('|');
            }
        }
    }
}
