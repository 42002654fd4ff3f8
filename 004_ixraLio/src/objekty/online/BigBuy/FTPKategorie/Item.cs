/*
 * Reads category rows from a CSV file by column position. Item holds one row as thirteen strings.
 * ItemMap, once registered with a CsvHelper reader, binds column 0 to ID through column 12 to
 * DATE_UPD. Because binding goes by index, header text plays no part, and a reordered column lands
 * in the wrong property.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.BigBuy.FTPKategorie
{
    public class Item
    {
        /// <summary>
        /// Every value stays a string, so ACTIVE, the ids and the dates are not parsed here and
        /// must be converted by the caller.
        /// </summary>
        public string ID { get; set; }
        public string ACTIVE { get; set; }
        public string NAME { get; set; }
        public string PARENT_CATEGORY { get; set; }
        public string ROOT_CATEGORY { get; set; }
        public string DESCRIPTION { get; set; }
        public string META_TITLE { get; set; }
        public string META_KEYWORDS { get; set; }
        public string META_DESCRIPTION { get; set; }
        public string URL_REWRITTEN { get; set; }
        public string IMAGE_URL { get; set; }
        public string DATE_ADD { get; set; }
        public string DATE_UPD { get; set; }
    }

    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            // Index 0 is the first column; the indexes run unbroken from 0 to 12.
            Map(m => m.ID).Index(0);
            Map(m => m.ACTIVE).Index(1);
            Map(m => m.NAME).Index(2);
            Map(m => m.PARENT_CATEGORY).Index(3);
            Map(m => m.ROOT_CATEGORY).Index(4);
            Map(m => m.DESCRIPTION).Index(5);
            Map(m => m.META_TITLE).Index(6);
            Map(m => m.META_KEYWORDS).Index(7);
            Map(m => m.META_DESCRIPTION).Index(8);
            Map(m => m.URL_REWRITTEN).Index(9);
            Map(m => m.IMAGE_URL).Index(10);
            Map(m => m.DATE_ADD).Index(11);
            Map(m => m.DATE_UPD).Index(12);
        }
    }
}
