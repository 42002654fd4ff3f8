/*
 * One row of the Koff product CSV. Every column is kept as a string, so prices, VAT rates and
 * stock counts still need parsing by whoever reads them, and ItemMap binds the columns by header
 * name.
 */
namespace ixraLio.objekty.online.Koff.DuzyCSV
{
    public class Item
    {
        public string KOFF_title { get; set; }
        public string Retail_title { get; set; }
        public string Price { get; set; }
        public string VATRate { get; set; }
        public string Me { get; set; }
        public string EAN { get; set; }
        public string SKU { get; set; }
        public string Availability { get; set; }
        public string Stock { get; set; }
        public string New { get; set; }
        public string Images { get; set; }
        public string Brand { get; set; }
        public string Compatibility { get; set; }
        public string OldEAN { get; set; }
        public string RRP { get; set; }
    }
}
