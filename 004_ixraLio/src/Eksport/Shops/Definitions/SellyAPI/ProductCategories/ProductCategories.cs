/*
 * Response listing a product's categories in multi_cat, each with an id, name and uri. It also
 * carries a status code and metadata holding a self link and the allowed methods.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductCategories
{
    public class ProductCategories
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public ProductCategory[] multi_cat { get; set; }
    }

    public class __Metadata
    {
        public Links links { get; set; }
        public string[] methods { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    public class ProductCategory
    {
        public int id { get; set; }
        public string name { get; set; }
        public string uri { get; set; }
    }
}
