namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// A payment form of the ERP as its table holds it (fp_ columns): name, bank account, days to
    /// pay, kind.
    /// </summary>
    public class ERPPayment
    {
        public int fp_Id { get; set; }

        public string fp_Nazwa { get; set; } = string.Empty;

        public int? fp_RachBankId { get; set; } = 0;

        public int fp_Termind { get; set; }

        public bool fp_Aktywna { get; set; } = true;

        public bool fp_TerminalPlatniczy { get; set; } = true;

        public int fp_Typ { get; set; }

        public int? fp_CentId { get; set; }

        public int? fp_InstKredytId { get; set; }

        public bool? fp_Glowna { get; set; }
    }
}
