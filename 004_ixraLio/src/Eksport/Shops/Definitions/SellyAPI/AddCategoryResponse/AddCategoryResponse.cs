/*
 * Shape of the reply to creating a category: a status code, metadata listing allowed methods and
 * editable fields, and the stored category under data, which adds category_id and uri to the
 * fields sent in the request Category.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCategoryResponse
{
    public class AddCategoryResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public CategoryResponse data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
        public string[] fields_edit { get; set; }
    }

    public class CategoryResponse
    {
        public int category_id { get; set; }
        public int parent_id { get; set; }
        public string name { get; set; }
        public string url_rewrite { get; set; }
        public string visible { get; set; }
        /// <summary>
        /// Typed object rather than string, so whatever JSON value arrives here, null included, is
        /// held without a type mismatch, unlike the string description in the request Category.
        /// </summary>
        public object description { get; set; }
        public string description2 { get; set; }
        public string uri { get; set; }
    }
}
