/*
 * SearchGroup holds an Item array, each with id, code and tax class, plus a Search_Criteria with a
 * current page and a total_count.
 */
namespace ixraLio.Eksport.Interface.Produkt.CustomerGroup
{
    public class SearchGroup
    {
        public Item[] items { get; set; }
        public Search_Criteria search_criteria { get; set; }
        public int total_count { get; set; }
    }

    public class Search_Criteria
    {
        /// <summary>
        /// Entries are untyped, so any filter structure is kept as it arrives.
        /// </summary>
        public object[] filter_groups { get; set; }
        public int current_page { get; set; }
    }

    public class Item
    {
        public int id { get; set; }
        public string code { get; set; }
        public int tax_class_id { get; set; }
        public string tax_class_name { get; set; }
    }

}
