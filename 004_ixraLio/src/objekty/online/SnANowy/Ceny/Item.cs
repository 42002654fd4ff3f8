/*
 * Maps rows of the SnANowy price CSV to Item with CsvHelper. Eight columns are matched by header
 * name. Sizes is taken from index 8, the ninth column, which GetMaly names Parser_Unknown_Field9
 * when it rewrites the header.
 */
using CsvHelper.Configuration;
using System;
using System.Linq;

namespace ixraLio.objekty.online.SnANowy.Ceny
{
    /// <summary>
    /// Every column is kept as a string, so prices and flags are not parsed while reading.
    /// </summary>
    public class Item
    {
        public string ProductID { get; set; }
        public string WholesaleGrossPrice { get; set; }
        public string WholesaleNetPrice { get; set; }
        public string Promotion { get; set; }
        public string Discount { get; set; }
        public string Distinguished { get; set; }
        public string Special { get; set; }
        public string Availability { get; set; }
        public string Sizes { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.ProductID).Name("Product ID");
            Map(m => m.WholesaleGrossPrice).Name("Wholesale gross price");
            Map(m => m.WholesaleNetPrice).Name("Wholesale net price");
            Map(m => m.Promotion).Name("Promotion");
            Map(m => m.Discount).Name("Discount");
            Map(m => m.Distinguished).Name("Distinguished");
            Map(m => m.Special).Name("Special");
            Map(m => m.Availability).Name("Availability");
            // Matched by position rather than by name.
            Map(m => m.Sizes).Index(8);
        }
    }
}
