/*
 * Wraps a custom collection by its 64-bit id together with its collects. Each collect pairs a
 * product id with a position and its own id.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Request.Shopify.CollectionProduct
{
    public class Create
    {
        public Custom_Collection custom_collection { get; set; }
    }

    public class Custom_Collection
    {
        public Int64 id { get; set; }
        public Collect[] collects { get; set; }
    }

    public class Collect
    {
        public Int64 product_id { get; set; }
        public int position { get; set; }
        public Int64 id { get; set; }
    }
}
