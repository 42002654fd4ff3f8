/*
 * Paged category list reply: a status code, metadata with the page position, counts, links, sort
 * options and allowed methods, and the category records under data. Category here matches the
 * AddCategory request members plus category_id.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Categories
{
    public class Categories
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Category[] data { get; set; }
    }

    public class __Metadata
    {
        public int page { get; set; }
        public int per_page { get; set; }
        public int page_count { get; set; }
        public int total_count { get; set; }
        /// <summary>
        /// object[], so each link entry keeps whatever JSON shape it arrives in.
        /// </summary>
        public object[] links { get; set; }
        public string[] sort_by { get; set; }
        public string[] sort { get; set; }
        public string[] methods { get; set; }
    }

    public class Category
    {
        public int category_id { get; set; }
        public int parent_id { get; set; }
        public string name { get; set; }
        public string url_rewrite { get; set; }
        public string visible { get; set; }
        public string description { get; set; }
        public string description2 { get; set; }
    }
}
