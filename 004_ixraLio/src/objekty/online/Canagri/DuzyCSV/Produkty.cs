/*
 * Holds one product row of a CSV price list as plain strings, leaving all parsing to the code that
 * reads it.
 */
namespace ixraLio.objekty.online.Canagri.DuzyCSV
{
    /// <summary>
    /// One row of the CSV file, with the columns that ProduktyMap maps; every value is kept as text.
    /// </summary>
    public class Produkty
    {
        public string product_code { get; set; }
        public string active { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Price, VAT, weight and stock stay raw text, so an odd decimal separator or an empty cell
        /// shows up only when a reader parses them.
        /// </summary>
        public string price { get; set; }
        public string vat { get; set; }
        public string unit { get; set; }
        public string category { get; set; }
        public string producer { get; set; }
        public string pkwiu { get; set; }
        public string weight { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Pictures come as six fixed columns rather than a list, so a seventh picture in the file
        /// has no property to go into.
        /// </summary>
        public string images_1 { get; set; }
        public string images_2 { get; set; }
        public string images_3 { get; set; }
        public string images_4 { get; set; }
        public string images_5 { get; set; }
        public string images_6 { get; set; }
        public string barcode { get; set; }
        public string currency { get; set; }
        public string producer_code { get; set; }
        public string stock { get; set; }
    }
}
