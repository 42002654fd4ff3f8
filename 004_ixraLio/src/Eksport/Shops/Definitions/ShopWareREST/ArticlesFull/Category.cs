/*
 * Plain data holder for a category's integer id and name.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.ArticlesFull
{
    [System.Reflection.Obfuscation]
    public class Category
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
