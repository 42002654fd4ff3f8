namespace ixraLio.objekty.online.Dipol.DuzyExcel
{
    /// <summary>
    /// A row of the Dipol price list sheet: code, name, net price, VAT rate (percent) and discount
    /// (percent).
    /// </summary>
    public class Cennik
    {
        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public decimal CenaNetto { get; set; }

        public int Vat { get; set; }

        public decimal Rabat { get; set; }
    }
}
