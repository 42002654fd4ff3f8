namespace subiekt_api.kontr
{
    /// <summary>
    /// An address of a customer (Adr_Id): its kind (Adr_TypAdresu), name, street, house and flat,
    /// post code, town, NIP, telephone and contact person.
    /// </summary>
    public abstract partial class Adres
    {
        public int Adr_Id { get; set; }
        public int Adr_TypAdresu { get; set; }
        public string Adr_Nazwa { get; set; }
        public string Adr_NazwaPelna { get; set; }
        public string Adr_adres { get; set; }
        public string Adr_NrDomu { get; set; }
        public string Adr_NrLokalu { get; set; }
        public string Adr_Kod { get; set; }
        public string Adr_Miejscowosc { get; set; }
        public string Adr_NIP { get; set; }
        public string Adr_Telefon { get; set; }
        public string Adr_Osoba { get; set; }
        public string ErrMsg { get; set; }

        public abstract bool Dodaj();
    }
}
