namespace lormeVan.Set.Produkty
{
    /// <summary>
    /// The products of an ERP, as Fabryka.GetProdukt hands them out: the VAT code of a rate, the
    /// "for the shop" flag, the product of an EAN, whether a symbol is a service, adding or
    /// updating a product as Konfiguracja.Typ says (through the service at UrlAPI for the ERP web
    /// service).
    /// </summary>
    public interface iProdukty
    {
        string ErrMsg { get; set; }

        object Conn { get; set; }

        object Trans { get; set; }

        string UrlAPI { get; set; }

        Ustawienia Konfiguracja { get; set; }

        string GetTax(string vatSymbol, decimal vatRate);

        string GetTax(string vatSymbol, decimal vatRate, string country);

        bool SetSklepInternet(int articleId, bool active);

        SearchSKU SzukajEAN(string ean, int articleId);

        bool CzyUsluga(string symbol, string name, int id);

        bool Dodaj(calbetro.SharedCode.webAPI.Product.Produkt produkt);
    }

    /// <summary>
    /// How products are updated in the ERP: for which program and shop settings, what kind of
    /// update, by which field a product is found.
    /// </summary>
    public class Ustawienia
    {
        public int IdProgramu { get; set; }

        public int IdUstawienia { get; set; }

        public TypAktualizacji Typ { get; set; }

        public string PoleNumerAukcji { get; set; } = string.Empty;

        public string poCzymSzukacProduktu { get; set; } = string.Empty;

        public bool wyszukajproduktEAN { get; set; }
    }

    /// <summary>
    /// The kind of a product update: AukcjaSparowanaAllegro writes the Allegro offer paired with
    /// the product.
    /// </summary>
    public enum TypAktualizacji
    {
        AukcjaSparowanaAllegro
    }

    /// <summary>
    /// The product found: its Id (0 none, -1 the search failed) and symbol.
    /// </summary>
    public class SearchSKU
    {
        public int Id { get; set; }

        public string Symbol { get; set; } = string.Empty;
    }
}
