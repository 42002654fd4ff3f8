/*
 * Holds a product with its ids, tags and variants, each variant carrying its inventory item, ids
 * and sku.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Shopify.Retrieve
{
    public class Product
    {
        public long id { get; set; }
        public List<Variants> variants { get; set; }
        public string admin_graphql_api_id { get; set; }
        public string? tags { get; set; }
    }

    public class Variants
    {
        public long inventory_item_id { get; set; }
        public string admin_graphql_api_id { get; set; }
        /// <summary>
        /// A variant's id is a string, while Product id is a long.
        /// </summary>
        public string id { get; set; }
        public string sku { get; set; }
    }
}
