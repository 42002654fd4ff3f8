namespace subiekt_api.dok
{
    /// <summary>
    /// One line of an order document: product, VAT, quantity, prices, unit, discount and text.
    /// </summary>
    public abstract partial class linie
    {
        public int Ob_DokId { get; set; }
        public int Ob_TowId { get; set; }
        public string Ob_VatId { get; set; }
        public decimal Ob_Ilosc { get; set; }
        public decimal Ob_CenaNetto { get; set; }
        public decimal Ob_CenaBrutto { get; set; }
        public decimal Ob_Rabat { get; set; }
        public string Ob_Jm { get; set; }
        public string Ob_Opis { get; set; }
        /// <summary>Whether the ordered quantity is reserved in the warehouse.</summary>
        public bool Rezerwuj { get; set; }

        public abstract bool Dodaj();
    }
}
