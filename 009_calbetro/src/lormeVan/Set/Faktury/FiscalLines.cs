namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// One line of an ERP receipt as the fiscal printout reads it: the columns of the receipt-line
    /// query in sklep_receipt.GetFiscalLines, matched by name.
    /// </summary>
    public class FiscalLines
    {
        public int? fl_DokumentNumer { get; set; }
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
