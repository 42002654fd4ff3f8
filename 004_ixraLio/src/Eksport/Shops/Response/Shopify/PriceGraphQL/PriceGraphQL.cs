/*
 * Models a priceLists GraphQL reply as edges of nodes, with extensions carrying the query cost.
 * Parent wraps a single adjustment, which pairs a type string with a numeric value.
 */
using ixraLio.Eksport.Shops.Request.Shopify.GraphQL.Price;

namespace ixraLio.Eksport.Shops.Response.Shopify.PriceGraphQL
{
    public class Rootobject
    {
        public Data data { get; set; }
        public Extensions extensions { get; set; }
    }

    public class Data
    {
        public Pricelists priceLists { get; set; }
    }

    public class Pricelists
    {
        public Edge[] edges { get; set; }
    }

    public class Edge
    {
        public Node node { get; set; }
    }

    public class Parent
    {
        public Adjustment adjustment { get; set; }
    }

    public class Adjustment
    {
        public string type { get; set; }
        /// <summary>
        /// A float holds only about seven significant digits, so longer values lose precision.
        /// </summary>
        public float value { get; set; }
    }

    public class Extensions
    {
        public Cost cost { get; set; }
    }
}
