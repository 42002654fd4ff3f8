/*
 * Models a GraphQL reply that reads an order's localizedFields, with any top-level errors placed
 * beside data. The fields come as a connection: a list of edges, each holding a node with key,
 * value and countryCode. A caller reaches one field through
 * data.order.localizedFields.edges[i].node, and each level stays null if the JSON lacks it.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Shopify.GraphQL.TaxId
{


    public class Root
    {
        public Data data { get; set; }

        public List<GraphQLError> errors { get; set; }
    }

    public class GraphQLError
    {
        public string message { get; set; }
        /// <summary>
        /// extensions, locations and path are kept as object, so any JSON shape in them
        /// deserializes without a typed model.
        /// </summary>
        public object extensions { get; set; }
        public object locations { get; set; }
        public object path { get; set; }
    }

    public class Data
    {
        public Order order { get; set; }
    }

    public class Order
    {
        public string id { get; set; }
        public LocalizedFields localizedFields { get; set; }
    }

    public class LocalizedFields
    {
        public List<Edge> edges { get; set; }
    }

    public class Edge
    {
        public Node node { get; set; }
    }

    public class Node
    {
        public string key { get; set; }
        public string value { get; set; }
        public string countryCode { get; set; }
    }
}
