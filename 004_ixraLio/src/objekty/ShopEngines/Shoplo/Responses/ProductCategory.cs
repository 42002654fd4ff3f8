/*
 * Holds a category reference with its parent id and title, and keeps its tree as one string.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class ProductCategory
    {
        public int id { get; set; }
        public int parent { get; set; }
        public string tree { get; set; }
        public string title { get; set; }
    }    
}
