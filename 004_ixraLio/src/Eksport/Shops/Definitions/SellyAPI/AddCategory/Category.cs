/*
 * Request body for creating a category: parent_id, name, URL slug, a visibility flag held as text
 * and two description fields, with no category id of its own.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCategory
{
    public class Category
    {
        public int parent_id { get; set; }
        public string name { get; set; }
        public string url_rewrite { get; set; }
        public string visible { get; set; }
        public string description { get; set; }
        public string description2 { get; set; }
    }
}
