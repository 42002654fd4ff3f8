namespace lormeVan.Set.Kontrahent
{
    /// <summary>
    /// An address to give a customer in the ERP (main, delivery, one-off), with the receiving
    /// person and, for parcel lockers, the delivery point.
    /// </summary>
    public class Adres
    {
        /// <summary>
        /// The ERP's address when an existing one is changed.
        /// </summary>
        public int Id { get; set; }

        public string Symbol { get; set; } = string.Empty;

        public string Nazwa { get; set; } = string.Empty;

        public string PelnaNazwa { get; set; } = string.Empty;

        public string NIP { get; set; } = string.Empty;

        public string Osoba { get; set; } = string.Empty;

        public string Ulica { get; set; } = string.Empty;

        public string NrDomu { get; set; } = string.Empty;

        public string NrLokalu { get; set; } = string.Empty;

        public string KodPocztowy { get; set; } = string.Empty;

        public string Miasto { get; set; } = string.Empty;

        public string Wojewodztwo { get; set; } = string.Empty;

        public string Kraj { get; set; } = string.Empty;

        public string Telefon { get; set; } = string.Empty;

        public string DeliveryPoint { get; set; } = string.Empty;

        /// <summary>
        /// The custom field of the order that takes the delivery point.
        /// </summary>
        public string FieldDeliveryPoint { get; set; } = string.Empty;

        /// <summary>
        /// The ERP order whose delivery address this is, when it is changed on the order too.
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// Keep the customer's delivery address and add a new one instead of changing it.
        /// </summary>
        public bool Adres2NoChangeAddNewDelivery { get; set; }

        /// <summary>
        /// The order's delivery address is the customer's own (the parcel screen's setting).
        /// </summary>
        public bool AdresDostawyzKontrahenta { get; set; }
    }

    /// <summary>
    /// An address as the ERP holds it, read back by GetAdres: its Id (0 when none), the country's
    /// Id and ISO code, and the delivery place it stands for.
    /// </summary>
    public class Adresy
    {
        public int Id { get; set; }

        public int MiejsceDostawyId { get; set; }

        public string Nazwa { get; set; } = string.Empty;

        public string NazwaPelna { get; set; } = string.Empty;

        public string NIP { get; set; } = string.Empty;

        public string Ulica { get; set; } = string.Empty;

        public string NrDomu { get; set; } = string.Empty;

        public string NrLokalu { get; set; } = string.Empty;

        public string KodPocztowy { get; set; } = string.Empty;

        public string Miejscowosc { get; set; } = string.Empty;

        public string Linia1 { get; set; } = string.Empty;

        public string Telefon { get; set; } = string.Empty;

        public int Kraj { get; set; }

        public string KrajISO { get; set; } = string.Empty;

        public bool IsEmpty { get; set; }
    }

    /// <summary>
    /// The kind of a nexo party (Podmiot.Typ) that a tax id belongs to.
    /// </summary>
    public enum czyPowodBody
    {
        firma = 2
    }

    /// <summary>
    /// The kind of a customer's address.
    /// </summary>
    public enum TypAdresu
    {
        glowny,
        korepondencyjny,
        dostawy,
        jednorazowy,
        // The name the invoice screen uses for the main address.
        Glowny = glowny,
        // The name the parcel screen's delivery-address window uses: the order's delivery address.
        Zamowienia = dostawy
    }

    /// <summary>
    /// How a customer is looked for besides the tax id: by e-mail, by name, by phone; the invoice screen's
    /// Mail and Name.
    /// </summary>
    public enum SearchType
    {
        czyNIPEmail,
        czyNIPName,
        czyTelefon,
        Mail,
        Name
    }
}
