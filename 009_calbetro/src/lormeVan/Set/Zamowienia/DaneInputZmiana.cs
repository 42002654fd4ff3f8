namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// A change of an order already in the ERP (DokId): its flag (with the reason Opis), with the
    /// shop's status, delivery and payment texts, made by the operator IdUzytkownika for the
    /// settings IdUstawienia.
    /// </summary>
    public class DaneInputFlag
    {
        public int DokId { get; set; }

        public int IdProgramu { get; set; }

        public int IdUstawienia { get; set; }

        public int IdUzytkownika { get; set; }

        public int Status { get; set; }

        public int Flaga { get; set; }

        public string Dostawa { get; set; } = string.Empty;

        public string Platnosc { get; set; } = string.Empty;

        public string Opis { get; set; } = string.Empty;
    }

    /// <summary>
    /// The amount paid for an order already in the ERP (DokId) and the shop's payment transaction.
    /// </summary>
    public class DaneInputPlatnosc
    {
        public int DokId { get; set; }

        public int IdProgramu { get; set; }

        public int IdUstawienia { get; set; }

        public int IdUzytkownika { get; set; }

        public int Status { get; set; }

        public int Flaga { get; set; }

        public decimal Platnosc { get; set; }

        public string PlatnoscTransakcja { get; set; } = string.Empty;
    }

    /// <summary>
    /// The ERP status (by name) to give an order already in the ERP (DokId).
    /// </summary>
    public class DaneInputStatsERP
    {
        public int DokId { get; set; }

        public int IdProgramu { get; set; }

        public int IdUstawienia { get; set; }

        public string Status { get; set; } = string.Empty;
    }
}
