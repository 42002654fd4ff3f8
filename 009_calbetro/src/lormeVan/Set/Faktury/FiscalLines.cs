namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// One line of a receipt as the ERP holds it, read for the fiscal device (sklep_receipt.GetFiscalLines):
    /// the goods, quantity and unit, net and gross value and prices, and the VAT rate.
    /// </summary>
    public class FiscalLines
    {
        public string fl_DokumentNumer { get; set; }

        public int? fl_idTowaru { get; set; }

        public string fl_SymbolTowaru { get; set; }

        public string fl_NazwaTowaru { get; set; }

        public decimal? fl_Ilosc { get; set; }

        public int? fl_idJM { get; set; }

        public string fl_SymbolJM { get; set; }

        public decimal? fl_Netto { get; set; }

        public decimal? fl_Brutto { get; set; }

        public int? fl_idVat { get; set; }

        public decimal? fl_StawkaVat { get; set; }

        public decimal? fl_CenaNetto { get; set; }

        public decimal? fl_CenaBrutto { get; set; }
    }
}
