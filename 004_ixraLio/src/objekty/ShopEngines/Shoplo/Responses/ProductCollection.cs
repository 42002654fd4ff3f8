/*
 * Pairs a collection id with its title.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class ProductCollection
    {
        public int id { get; set; }
        public string title { get; set; }
    }
}
