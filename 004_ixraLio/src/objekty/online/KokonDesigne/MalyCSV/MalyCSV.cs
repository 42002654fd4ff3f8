/*
 * Describes one row of the small stock CSV: product reference, type, available quantity, restock
 * dates and continuity, all kept as text.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.KokonDesigne.MalyCSV {
    public class Item {
        public string product_reference { get; set; }
        public string product_type { get; set; }
        public string quantity_available { get; set; }
        public string expected_stock_reentry_date { get; set; }
        public string product_continuity { get; set; }
        public string date_of_second_entry_into_stock { get; set; }
    }
    /// <summary>
    /// CsvHelper class map binding the six properties to columns 0 to 5 by position, so column
    /// order in the file matters rather than header names.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item> {
        public ItemMap() {
            Map(m => m.product_reference).Index(0, -1);
            Map(m => m.product_type).Index(1, -1);
            Map(m => m.quantity_available).Index(2, -1);
            Map(m => m.expected_stock_reentry_date).Index(3, -1);
            Map(m => m.product_continuity).Index(4, -1);
            Map(m => m.date_of_second_entry_into_stock).Index(5, -1);
        }
    }
}
