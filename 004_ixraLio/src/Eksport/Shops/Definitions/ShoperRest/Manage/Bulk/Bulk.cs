/*
 * One call inside a bulk request: the product body plus the method, path and id it is sent under.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk
{
    public class Product
    {
        public ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product body { get; set; }
        public string id { get; set; }
        public string method { get; set; }
        public string path { get; set; }
    }
}
