/*
 * Holds a location id, an inventory item id and an available count. All three are nullable and
 * dropped from the JSON when null, so a partial object sends only the keys that were set.
 */
using System;

namespace ixraLio.Eksport.Shops.Request.Shopify.Inventory
{
    public class Set
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Int64? location_id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Int64? inventory_item_id { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? available { get; set; }
    }
}
