/*
 * Plain data holder with no logic: a CSV reader fills these settable properties, so any conversion
 * or checking of a column happens outside this type.
 */
namespace ixraLio.objekty.online.Tim.DuzyCSVNowaMetoda
{
    /// <summary>
    /// One row of the CSV file, with the columns that ProduktyMap maps; every value is kept as text.
    /// </summary>
    public class Produkty
    {
        public string ID { get; set; }
        public string SKU { get; set; }
        public string name { get; set; }
        public string reference_number { get; set; }
        public string EAN { get; set; }
        /// <summary>
        /// Flag-like columns such as this, is_wire, available and is_vendor are strings, so each
        /// caller decides which text counts as true.
        /// </summary>
        public string can_be_returned { get; set; }
        public string producer_name { get; set; }
        public string category { get; set; }
        public string is_wire { get; set; }
        public string shipping { get; set; }
        public string package_size { get; set; }
        public string available { get; set; }
        /// <summary>
        /// The dimensions and weight arrive as text, so a caller that needs numbers must parse them
        /// and handle empty or malformed cells.
        /// </summary>
        public string logistic_height { get; set; }
        public string logistic_width { get; set; }
        public string logistic_length { get; set; }
        public string logistic_weight { get; set; }
        public string is_vendor { get; set; }
        public string available_in_parcel_locker { get; set; }
        public string default_image { get; set; }
    }
}
