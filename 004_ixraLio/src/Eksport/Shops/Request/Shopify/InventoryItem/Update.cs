/*
 * Wraps an inventory item with an optional id, SKU, cost and tracked flag. Each is dropped from
 * the JSON when null, so a caller sends only the fields it means to change.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Request.Shopify.InventoryItem
{
    public class Update
    {
        public Inventory_Item inventory_item { get; set; }
    }

    public class Inventory_Item
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Int64? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? cost { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? tracked { get; set; }
    }
}
