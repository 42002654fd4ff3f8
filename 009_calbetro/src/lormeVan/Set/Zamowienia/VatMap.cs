namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// One VAT mapping of a shop setting (tax_map): the ERP VAT rate to use instead of VAT for a
    /// country (by ISO code), a kind of buyer and transaction (s_zam.GetVatMap).
    /// </summary>
    public class VatMap
    {
        public int Category { get; set; }
        public int Country { get; set; }
        public string CountryISO { get; set; } = string.Empty;
        public string VAT { get; set; } = string.Empty;
        public string NewVAT { get; set; } = string.Empty;
        public bool IsCompany { get; set; }
        public string Transakcja { get; set; } = string.Empty;
        public bool IsNet { get; set; }
        public bool NegativeVerified { get; set; }
    }
}
