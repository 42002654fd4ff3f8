namespace lormeVan.Set.Zamowienia
{
    /// <summary>
    /// A company's name and address as the GUS (REGON) register gives them for its tax id, handed to
    /// the ERP import in place of what the buyer typed.
    /// </summary>
    public class GUSAddress
    {
        public object Typ { get; set; }

        public string Gmina { get; set; }

        public string Powiat { get; set; }

        public string Adres { get; set; }

        public string Nazwa { get; set; }

        public string KodPocztowy { get; set; }

        public string Nip { get; set; }

        public string Miejscowosc { get; set; }

        public string Ulica { get; set; }

        public string Regon { get; set; }

        public string NrLokalu { get; set; }

        public string NrNieruchomosci { get; set; }

        public string Wojewodztwo { get; set; }
    }
}
