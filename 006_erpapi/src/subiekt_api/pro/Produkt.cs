namespace subiekt_api.pro
{
    /// <summary>
    /// A product record of the ERP: the fields every ERP writer (erp_api.wapro.produkt.produkty)
    /// fills from the shop's data before it adds or changes the product in its own tables.
    /// </summary>
    public abstract partial class Produkt
    {
        public int Tw_id { get; set; }
        public string Tw_symbol { get; set; }
        public string Tw_dostsymbol { get; set; }
        public string Tw_nazwa { get; set; }
        public string Tw_opis { get; set; }
        public string Tw_charakter { get; set; }
        public string Tw_kodtowaru { get; set; }
        public string Tw_pkwiu { get; set; }
        public string Tw_sww { get; set; }
        public decimal Tw_masa { get; set; }
        public int Tw_idvatsp { get; set; }
        public int Tw_idvatzak { get; set; }
        public int Tw_rodzaj { get; set; }
        public string Tw_jednmiary { get; set; }
        public string Tw_jednmiarysprz { get; set; }
        public string Tw_jednmiaryzak { get; set; }
        public bool Tw_sklepinternet { get; set; }

        public abstract bool Dodaj();
        public abstract bool ZmienSklep();
        public abstract bool ZmienOpis();
        public abstract bool UkryjRozmiary();
    }
}
