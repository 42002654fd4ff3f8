/*
 * Holds a product search hit: its id, name and productNumber strings.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.SearchProduct
{
    public class Body
    {
        public string id { get; set; }
        public string name { get; set; }
        public string productNumber { get; set; }
    }
}
