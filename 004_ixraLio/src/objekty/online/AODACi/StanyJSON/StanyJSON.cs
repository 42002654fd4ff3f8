/*
 * One page of stock data: the data array pairs each productSKU with a quantity, and a Pagination
 * block of the same shape as the price data follows it.
 */
namespace ixraLio.objekty.online.AODACi.StanyJSON {
    public class StanyJSON {
        public Datum[] data {
            get; set;
        }
        public Pagination pagination {
            get; set;
        }
    }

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
        public object nextPage {
            get; set;
        }
        public object prevPage {
            get; set;
        }
    }

    public class Datum {
        public string productSKU {
            get; set;
        }
        /// <summary>
        /// Quantity is kept as text, and a JSON number is stored as its string, so callers must
        /// parse it.
        /// </summary>
        public string quantity {
            get; set;
        }
    }
}
