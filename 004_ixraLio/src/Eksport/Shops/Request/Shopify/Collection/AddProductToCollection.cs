/*
 * Wraps a collect that links one product id to one collection id, both 64-bit.
 */
using System;

namespace ixraLio.Eksport.Shops.Request.Shopify.Collection
{
    public class AddProductToCollection
    {
        public Collect collect { get; set; }
    }

    public class Collect
    {
        public Int64 product_id { get; set; }
        public Int64 collection_id { get; set; }
    }
}
