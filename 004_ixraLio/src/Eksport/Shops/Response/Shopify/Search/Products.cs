/*
 * Models a Shopify GraphQL search for product variants. data.productVariants.edges holds Edge
 * entries, and each node carries the variant id, SKU and its product's id and title.
 * extensions.cost carries the query cost data.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Search
{
    public class Products
    {
        public Data data { get; set; }
        public Extensions extensions { get; set; }
    }

    public class Data
    {
        public Productvariants productVariants { get; set; }
    }

    public class Productvariants
    {
        /// <summary>
        /// Follows the GraphQL connection pattern, so a variant is reached through edges[i].node
        /// rather than directly.
        /// </summary>
        public Edge[] edges { get; set; }
    }

    public class Edge
    {
        public Node node { get; set; }
    }

    public class Node
    {
        public string id { get; set; }
        public string sku { get; set; }
        public Product product { get; set; }
    }

    public class Product
    {
        public string id { get; set; }
        public string title { get; set; }
    }

    public class Extensions
    {
        public Cost cost { get; set; }
    }

    /// <summary>
    /// The throttle figures are decimals, so fractional values keep their exact decimal form.
    /// </summary>
    public class Throttlestatus
    {
        public decimal maximumAvailable { get; set; }
        public decimal currentlyAvailable { get; set; }
        public decimal restoreRate { get; set; }
    }


}
