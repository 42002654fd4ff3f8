namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// One VAT mapping of a shop (tax_maps): for a country (ISO code), buyer kind and transaction
    /// type, the ERP's VAT rate that replaces the shop's one.
    /// </summary>
    public class VatMap
    {
        public int Category { get; set; }

        public int Country { get; set; }

        public string CountryISO { get; set; }

        public string NewVAT { get; set; }

        public string VAT { get; set; }

        public bool IsCompany { get; set; }

        public string Transakcja { get; set; }

        public bool IsNet { get; set; }

        public bool NegativeVerified { get; set; }
    }
}
