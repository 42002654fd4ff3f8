/*
 * Typed shape of one page of price data. CenyJSON holds the data array and a Pagination block, and
 * each Datum row carries product identifiers, a currency and six numbered quantity scales, with
 * three price columns per scale. All quantities and amounts are strings, so callers parse them
 * with whatever culture they choose. Newtonsoft.Json fills the properties by name,
 * case-insensitively by default, and leaves any missing string null.
 */
namespace ixraLio.objekty.online.AODACi.CenyJSON {
    public class CenyJSON {
        public Datum[] data {
            get; set;
        }
        public Pagination pagination {
            get; set;
        }
    }

    /// <summary>
    /// Paging counters arrive as ints: a missing counter stays 0, and a JSON null here makes
    /// Newtonsoft.Json throw because int is not nullable.
    /// </summary>
    public class Pagination {
        public int totalRecords {
            get; set;
        }
        public int currentPage {
            get; set;
        }
        public int totalPages {
            get; set;
        }
        /// <summary>
        /// Typed as object so that any JSON value fits. A JSON null stays null, a string or number
        /// arrives as its primitive, and an object or array arrives as a JToken.
        /// </summary>
        public object nextPage {
            get; set;
        }
        public object prevPage {
            get; set;
        }
    }

    public class Datum {
        public string productCode {
            get; set;
        }
        public string productSKU {
            get; set;
        }
        public string productName {
            get; set;
        }
        public string currency {
            get; set;
        }
        /// <summary>
        /// Quantity thresholds are strings too, so a JSON number such as 50 is stored as the text
        /// "50" and an empty scale is just null or empty text.
        /// </summary>
        public string qtyScale1 {
            get; set;
        }
        public string qtyScale2 {
            get; set;
        }
        public string qtyScale3 {
            get; set;
        }
        public string qtyScale4 {
            get; set;
        }
        public string qtyScale5 {
            get; set;
        }
        public string qtyScale6 {
            get; set;
        }
        public string priceCatQty1 {
            get; set;
        }
        public string priceCatQty2 {
            get; set;
        }
        public string priceCatQty3 {
            get; set;
        }
        public string priceCatQty4 {
            get; set;
        }
        public string priceCatQty5 {
            get; set;
        }
        public string priceCatQty6 {
            get; set;
        }
        public string priceResellerQty1 {
            get; set;
        }
        public string priceResellerQty2 {
            get; set;
        }
        public string priceResellerQty3 {
            get; set;
        }
        public string priceResellerQty4 {
            get; set;
        }
        public string priceResellerQty5 {
            get; set;
        }
        public string priceResellerQty6 {
            get; set;
        }
        public string priceClientQty1 {
            get; set;
        }
        public string priceClientQty2 {
            get; set;
        }
        public string priceClientQty3 {
            get; set;
        }
        public string priceClientQty4 {
            get; set;
        }
        public string priceClientQty5 {
            get; set;
        }
        public string priceClientQty6 {
            get; set;
        }
    }
}
