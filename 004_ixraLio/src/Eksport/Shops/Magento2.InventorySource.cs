using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops
{
    /// <summary>
    /// Answer of Magento's inventory/sources call: the stock sources the login and product
    /// handlers offer as warehouses.
    /// </summary>
    public class InventorySourceSearchResult
    {
        [JsonProperty("items")]
        public List<InventorySource> Items { get; set; }
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }
    }

    public class InventorySource
    {
        [JsonProperty("source_code")]
        public string SourceCode { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }
    }
}
