/*
 * Maps each row of a four-column category CSV to Item by column position through CsvHelper,
 * keeping every value as a string.
 */
using System;
using System.Linq;

namespace ixraLio.objekty.online.Ingram.KategorieCSV
{
    public class Item
    {
        public string cats_id { get; set; }
        public string parent_id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
    }

    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {
            // Positions are zero-based: cats_id is column 0, and url is the last column at 3.
            Map(m => m.cats_id, true).Index(0);
            Map(m => m.parent_id, true).Index(1);
            Map(m => m.name, true).Index(2);
            Map(m => m.url, true).Index(3);
        }
    }








}
