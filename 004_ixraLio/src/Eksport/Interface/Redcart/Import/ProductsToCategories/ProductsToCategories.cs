/*
 * Links products to categories: each Products_To_Categories pairs a products_id with a
 * categories_id, both strings, listed under a count.
 */
namespace ixraLio.Eksport.Interface.Redcart.Import.ProductsToCategories
{
    public class Rootobject
    {
        public int count { get; set; }
        public Products_To_Categories[] products_to_categories { get; set; }
    }

    public class Products_To_Categories
    {
        public string products_id { get; set; }
        public string categories_id { get; set; }
    }
}
