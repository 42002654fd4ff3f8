namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// A price for one group or quantity tier. Qty is the quantity the buyer must reach for this
    /// price to apply.
    /// </summary>
    public class GroupPrice
    {
        /// <summary>
        /// Symbol towaru
        /// </summary>
        public string SKU { get; set; }
        /// <summary>
        /// Nazwa towaru
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Oferowany rabat przy zakupie
        /// </summary>
        public decimal Discount { get; set; }
        /// <summary>
        /// Wartosc nett ceny
        /// </summary>
        public decimal Net { get; set; }
        /// <summary>
        /// Wartosc gross ceny
        /// </summary>
        public decimal Gross { get; set; }
        /// <summary>
        /// Ilosc zakupu uprawniajaca do rabatu
        /// </summary>
        public decimal Qty { get; set; }
    }
    /// <summary>
    /// VAT rates and currencies are kept as text because some shops expect a symbol and not a
    /// number.
    /// </summary>
    public class Price
    {
        /// <summary>
        /// Stawka Vat
        /// </summary>
        public string p_VAT { get; set; }
        /// <summary>
        /// Stawka Vat Zakupu
        /// </summary>
        public string p_VATZakupu { get; set; }
        /// <summary>
        /// Stawka Vat dla sklepów wykorzystujących string
        /// </summary>
        public string p_VATSymbol { get; set; }
        /// <summary>
        /// /// Stawka Vat dla sklepów wykorzystujących string
        /// </summary>
        public string p_VATSymbolZakupu { get; set; }
        /// <summary>
        /// Waluta towaru
        /// </summary>
        public string p_Waluta { get; set; }
        /// <summary>
        /// p_Waluta2–9 are more currency codes with no default, so they start as null.
        /// </summary>
        public string p_Waluta2 { get; set; }
        public string p_Waluta3 { get; set; }
        public string p_Waluta4 { get; set; }
        public string p_Waluta5 { get; set; }
        public string p_Waluta6 { get; set; }
        public string p_Waluta7 { get; set; }
        public string p_Waluta8 { get; set; }
        public string p_Waluta9 { get; set; }
        /// <summary>
        /// Waluta towaru SRP
        /// </summary>
        public string p_WalutaSRP { get; set; }
        /// <summary>
        /// Ceny towaru bez VAT
        /// </summary>
        public PriceType Netto { get; set; }
        /// <summary>
        /// Ceny towaru wraz z VAT
        /// </summary>
        public PriceType Brutto { get; set; }

        /// <summary>
        /// Defaults are currency "PLN" and all four VAT fields "23". p_WalutaSRP has no default.
        /// </summary>
        public Price()
        {
            Netto = new PriceType();
            Brutto = new PriceType();
            p_Waluta = "PLN";
            p_VATSymbol = "23";
            p_VAT = "23";
            p_VATZakupu = "23";
            p_VATSymbolZakupu = "23";
        }
    }

    /// <summary>
    /// One set of price levels, either net or gross depending on where it sits in Price.
    /// </summary>
    public class PriceType
    {
        /// <summary>
        /// Cena detaliczna
        /// </summary>
        public decimal p_Cena { get; set; }
        /// <summary>
        /// Cena hurtowa
        /// </summary>
        public decimal p_Hurt { get; set; }
        /// <summary>
        /// Cena SRP
        /// </summary>
        public decimal p_SRP { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 3 grupy cenowej
        /// </summary>
        public decimal Poziom3 { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 4 grupy cenowej
        /// </summary>
        public decimal Poziom4 { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 5 grupy cenowej
        /// </summary>
        public decimal Poziom5 { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 6 grupy cenowej
        /// </summary>
        public decimal Poziom6 { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 7 grupy cenowej
        /// </summary>
        public decimal Poziom7 { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 8 grupy cenowej
        /// </summary>
        public decimal Poziom8 { get; set; }
        /// <summary>
        /// Cena dostepna na poziomie 9 grupy cenowej
        /// </summary>
        public decimal Poziom9 { get; set; }
        /// <summary>
        /// Wartość promocji hurtowej
        /// </summary>
        public decimal p_CenaHurtPromo { get; set; }
        /// <summary>
        /// Wartość promocji detalicznej
        /// </summary>
        public decimal p_CenaPromo { get; set; }
        /// <summary>
        /// Cena zakupu
        /// </summary>
        public decimal p_CenaZakupu { get; set; }
        /// <summary>
        /// Średnia cena zakupu
        /// </summary>
        public decimal p_UsrednionaCenaZakupu { get; set; }
        /// <summary>
        /// Every price starts at zero, so a zero cannot be told apart from a price that was never
        /// set. p_Hurt keeps the type's default of zero as well.
        /// </summary>
        public PriceType()
        {
            p_CenaHurtPromo = decimal.Zero;
            p_CenaPromo = decimal.Zero;
            p_Cena = decimal.Zero;
            p_SRP = decimal.Zero;
            p_CenaZakupu = decimal.Zero;
            Poziom3 = decimal.Zero;
            Poziom4 = decimal.Zero;
            Poziom5 = decimal.Zero;
            Poziom6 = decimal.Zero;
            Poziom7 = decimal.Zero;
            Poziom8 = decimal.Zero;
            Poziom9 = decimal.Zero;
            p_UsrednionaCenaZakupu = decimal.Zero;
        }
    }
}
